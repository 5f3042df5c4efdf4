/*
 * Scrolls the object's main texture diagonally at a constant speed by setting its offset every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScrollUV : MonoBehaviour
{
    public float scrollSpeed_X;
    public float scrollSpeed_Y;

    public ScrollUV()
    {
        this.scrollSpeed_X = 0.5f;
        this.scrollSpeed_Y = 0.5f;
    }

    public virtual void Update()
    {
        // With speed 0.5 and Time.time 4, the offset is 2, which looks like 0 on a repeating
        // texture.
        float offset_x = Time.time * this.scrollSpeed_X;
        float offset_y = Time.time * this.scrollSpeed_Y;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset_x, offset_y);
    }

    public virtual void Main()
    {
    }
}
