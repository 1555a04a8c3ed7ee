/*
 * Keeps this object's tk2dTextMesh a copy of another one, by default the text mesh on the parent,
 * copying its text, font, scale, anchor and sorting layer and order. LateUpdate repeats the copy
 * at random intervals of 0.01 to 0.03 seconds, timed by a KTimer.
 */
using UnityEngine;

public class KTextFollower : MonoBehaviour
{
	public tk2dTextMesh partentText;
	public bool UseExistentPartent = true;


	private tk2dTextMesh current;
	private KTimer timer;

	// Use this for initialization
	void Start ()
	{
		if(UseExistentPartent)
			partentText = transform.parent.gameObject.GetComponent<tk2dTextMesh>();
		
		current = this.GetComponent<tk2dTextMesh>();

		timer = new KTimer();
	}


	private void LateUpdate()
	{
		if(timer.Check())
		{
			timer.Start(UnityEngine.Random.Range(0.01f, 0.03f));
			Check();
		}
	}

	void OnEnabled()
	{
		Check();
	}

	private void Check()
	{
		current.text = partentText.text;
		current.font = partentText.font;
		current.scale = partentText.scale;
		current.anchor = partentText.anchor;
		current.renderer.sortingLayerID = partentText.renderer.sortingLayerID;
		current.renderer.sortingOrder = partentText.renderer.sortingOrder;
		current.Commit();
	}
}
