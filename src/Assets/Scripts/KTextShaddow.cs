/*
 * Once in Awake, creates a child clone of the assigned text prefab that mirrors this object's
 * text, scale, rotation, sorting, line spacing and wrapping, and places it at a small fixed offset
 * behind. After Awake the text field refers to the clone, not the prefab.
 */
using UnityEngine;

public class KTextShaddow : MonoBehaviour
{
	public tk2dTextMesh text;

	private tk2dTextMesh current;

	void Awake()
	{
		current = GetComponent<tk2dTextMesh>();

		text = ((GameObject) GameObject.Instantiate(text.gameObject)).GetComponent<tk2dTextMesh>();

		text.transform.parent = transform;

		text.text = current.text;
		text.scale = current.scale;
		text.transform.rotation = current.transform.rotation;

		text.renderer.sortingLayerID = current.renderer.sortingLayerID;
		text.renderer.sortingLayerName = current.renderer.sortingLayerName;
		text.renderer.sortingOrder = current.renderer.sortingOrder;

		text.LineSpacing = current.LineSpacing;

		if(current.formatting)
		{
			text.formatting = true;
			
			text.wordWrapWidth = current.wordWrapWidth;
		}

		text.transform.localPosition = new Vector3(0.020f, -0.045f, 1.25f);
	}
}
