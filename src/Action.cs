/*
 * On each left click, picks a random integer and moves the current colour part of the way toward
 * one of two target colours. It then sends the result both to the ParticlePosition component on
 * particle and to that object's particle system start colour. setColor3 and setColor4 set the
 * targets psColor1 and psColor2 by name. Until they are called, the targets keep their inspector
 * values.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class Action : MonoBehaviour {
	public GameObject particle;
	public Color psColor;
	public Color psColor1;
	public Color psColor2;
	public int number;

	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (Input.GetMouseButtonDown(0)) {
			// The integer form of Random.Range excludes the maximum, so number is -5 to 4: five
			// negative and five non-negative values, giving each target even odds.
			number = UnityEngine.Random.Range(-5,5);
			if (number < 0)
				psColor = Color.Lerp(psColor, psColor1,Time.time / 5);
			if (number >= 0)
				psColor = Color.Lerp(psColor, psColor2,Time.time / 5);
			if (!RuntimeServices.EqualityOperator(psColor, null)) {
				ParticlePosition p = (ParticlePosition) particle.GetComponent(typeof(ParticlePosition));
				p.setColorChooser(psColor);
			}
			particle.transform.particleSystem.startColor = psColor;
		}
	}

	/// <summary>
	/// Names that match none of these leave psColor1 unchanged. Purple maps to magenta.
	/// </summary>
	public virtual void setColor3(System.Object color) {
		if (RuntimeServices.EqualityOperator(color, "Blue"))
			psColor1 = Color.blue;
		if (RuntimeServices.EqualityOperator(color, "Red"))
			psColor1 = Color.red;
		if (RuntimeServices.EqualityOperator(color, "Green"))
			psColor1 = Color.green;
		if (RuntimeServices.EqualityOperator(color, "Yellow"))
			psColor1 = Color.yellow;
		if (RuntimeServices.EqualityOperator(color, "Purple"))
			psColor1 = Color.magenta;
		if (RuntimeServices.EqualityOperator(color, "Cyan"))
			psColor1 = Color.cyan;
	}

	public virtual void setColor4(System.Object color) {
		if (RuntimeServices.EqualityOperator(color, "Blue"))
			psColor2 = Color.blue;
		if (RuntimeServices.EqualityOperator(color, "Red"))
			psColor2 = Color.red;
		if (RuntimeServices.EqualityOperator(color, "Green"))
			psColor2 = Color.green;
		if (RuntimeServices.EqualityOperator(color, "Yellow"))
			psColor2 = Color.yellow;
		if (RuntimeServices.EqualityOperator(color, "Purple"))
			psColor2 = Color.magenta;
		if (RuntimeServices.EqualityOperator(color, "Cyan"))
			psColor2 = Color.cyan;
	}

	public virtual void Main() {
	}

}
