using UnityEngine;

public class Drawling {
	public static Texture2D lineTex;

	// Draws lineTex as a band width pixels wide from pointA to pointB (GUI coordinates), tinted with color.
	public static void DrawLine (Vector2 pointA, Vector2 pointB, Color color, float width) {
		Matrix4x4 matrixBackup = GUI.matrix;
		Color colorBackup = GUI.color;
		GUI.color = color;
		float angle = Mathf.Atan2 (pointB.y - pointA.y, pointB.x - pointA.x) * Mathf.Rad2Deg;
		GUIUtility.RotateAroundPivot (angle, pointA);
		GUI.DrawTexture (new Rect (pointA.x, pointA.y - width / 2, (pointB - pointA).magnitude, width), lineTex);
		GUI.matrix = matrixBackup;
		GUI.color = colorBackup;
	}
}
