/*
 * Before its camera renders, draws a full-screen quad with a lazily created, shared clear
 * material; LoadOrtho maps the 0–1 vertices to the whole viewport.
 */
using UnityEngine;

public class UIClearRT : MonoBehaviour
{
	private static Material mat;

	private void OnPreRender()
	{
		if (!mat)
		{
			Shader shader = Shader.Find("RenneRa/Clear");
			mat = new Material(shader);
			mat.hideFlags = (HideFlags.DontSave | HideFlags.NotEditable | HideFlags.HideInHierarchy);
		}
		GL.PushMatrix();
		GL.LoadOrtho();
		mat.SetPass(0);
		GL.Begin(GL.QUADS);
		GL.Vertex3(0f, 0f, 0f);
		GL.Vertex3(1f, 0f, 0f);
		GL.Vertex3(1f, 1f, 0f);
		GL.Vertex3(0f, 1f, 0f);
		GL.End();
		GL.PopMatrix();
	}
}
