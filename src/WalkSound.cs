/*
 * Declares a component whose constructor, Update and Main all have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class WalkSound : MonoBehaviour
{
    public WalkSound()
	{
	}
	
    public void Update()
	{
	}
	
	public void Main()
	{
	}
}
