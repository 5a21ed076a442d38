/*
 * Draws a blue line from this object to the Player-tagged object. Start adds and configures a
 * two-point LineRenderer, and Update moves both ends to the current positions every frame.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class drawLine : MonoBehaviour
{
    private GameObject player;
    private LineRenderer lineRenderer;
    
    public virtual void Start()
    {
        // A Player-tagged object must exist when Start runs, because Update reads its position
        // every frame.
        if (!player) player = GameObject.FindWithTag("Player");
        lineRenderer = (LineRenderer)gameObject.AddComponent(typeof(LineRenderer));
        lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
        lineRenderer.SetColors(Color.blue, Color.blue);
        lineRenderer.SetWidth(0.3f, 0.3f);
        lineRenderer.SetVertexCount(2);
    }
    
    public virtual void Update()
    {
        lineRenderer.SetPosition(0, gameObject.transform.position);
        lineRenderer.SetPosition(1, player.transform.position);
    }
    
    public virtual void Main()
    {
    }
}
