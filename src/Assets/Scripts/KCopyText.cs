/*
 * Once, at start, creates a child text mesh at the given offset. It copies this object's text and
 * font and uses color C. Later changes to the source text are not copied.
 */
using UnityEngine;

public class KCopyText : MonoBehaviour
{

    public tk2dTextMesh text;
    public tk2dTextMesh FollowText;
    public Vector3 Offcet;

    public Color C;

    void Start()
    {
        GameObject obj = (GameObject)Instantiate(new GameObject());
        obj.AddComponent<tk2dTextMesh>();
        obj.transform.parent = transform;
        obj.transform.position = transform.position + Offcet;

        text = obj.GetComponent<tk2dTextMesh>();

        FollowText = GetComponent<tk2dTextMesh>();

        text.text = FollowText.text;
        text.color = C;
        text.font = FollowText.font;
        text.Commit();
    }

    void Update()
    {

    }
}
