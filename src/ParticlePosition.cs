using UnityEngine;

/// <summary>
/// Sits on the particle and holds the colour that the last click chose.
/// </summary>
public class ParticlePosition : MonoBehaviour {
	public Color colorChooser;

	public void setColorChooser(Color color) {
		colorChooser = color;
	}
}
