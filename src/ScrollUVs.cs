/*
 * Scrolls the material's main texture offset each frame at per-axis speeds, measured in texture
 * widths per second.
 */
using System;
using UnityEngine;

[Serializable]
public class ScrollUVs : MonoBehaviour
{
	public float scrollSpeedX;
	public float scrollSpeedY;
	[NonSerialized]
	private float scrolledX;
	[NonSerialized]
	private float scrolledY;
	

    public ScrollUVs()
	{
		this.scrollSpeedX = 0f;
		this.scrollSpeedY = 0f;
		this.scrolledX = 0f;
		this.scrolledY = 0f;
	}

    public void Update()
    {
        this.scrolledX += (this.scrollSpeedX * Time.deltaTime);
        this.scrolledY += (this.scrollSpeedY * Time.deltaTime);
        // Wrapping keeps the offset within one tile so it never grows without bound: 0.9 plus 0.2
        // becomes 0.1.
        this.scrolledX %= 1f;
        this.scrolledY %= 1f;
        base.renderer.material.SetTextureOffset("_MainTex", new Vector2(this.scrolledX, this.scrolledY));
    }

    public void Main()
	{
	}
}
