using UnityEngine;

/// <summary>
/// Draws a triangle, a square and a line straight to the screen after this camera renders.
/// </summary>
public class GLLines : MonoBehaviour
{
	public Material  mat;

	
	void OnPostRender()
	{
		// Nothing is drawn without a material, because SetPass supplies the shader.
		if(!mat) {
			Debug.LogError("Please Assign a material on the inspector");
			return;
		}
		
		GL.PushMatrix();
		// SetPass has to come before GL.Begin for the vertices to use this material.
		mat.SetPass(0);
		// Coordinates run from 0 to 1 across the screen. For example, (0.5, 0.5) is the centre.
		GL.LoadOrtho(); // this is so i can used 0,1 world space
		
		// draws a triangle
		GL.Begin(GL.TRIANGLES);
		GL.Color(new Color(1,1,1,1));
		
		GL.Vertex3(0.5f,.25f,0);
		GL.Vertex3(.25f,.25f,0);
		GL.Vertex3(0.3750f,.5f,0);
		GL.End();
		
		
		// draws a square using quad
		GL.Begin(GL.QUADS);
		GL.Color(new Color(.5f,.5f,.5f,1f));
		
		GL.Vertex3(0.5f, 0.5f, 0);
		GL.Vertex3(0.5f, 0.75f, 0);
		GL.Vertex3(0.75f, 0.75f, 0);
		GL.Vertex3(0.75f, 0.5f, 0);
		GL.End();
		
		
		// draws a line from x , y
		GL.Begin(GL.LINES);
		GL.Color(new Color(0,0,0,1));
		GL.Vertex3(0,0,0);
		GL.Vertex3(.75f,.75f,0);
		GL.End();
		
		
		// Restores the matrix that PushMatrix saved, so later rendering is unaffected.
		GL.PopMatrix();
	}
}
