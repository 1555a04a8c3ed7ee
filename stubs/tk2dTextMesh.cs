// Stand-in for 2D Toolkit's text mesh, which can't be had here: it holds the text and its look;
// no mesh is built, so Commit has nothing to draw. The object also needs a Renderer, as in 2D Toolkit.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
    public Object font;
    public Vector3 scale = Vector3.one;
    public int anchor;
    public Color color = Color.white;
    public float LineSpacing;
    public bool formatting;
    public int wordWrapWidth;

    public void Commit()
    {
    }
}
