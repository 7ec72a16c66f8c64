/*
 * On a click, shows a plane at the cursor. Every timeSet seconds it grows by 0.05 up to scale 1,
 * then shrinks by 0.05 until it reaches zero, and then it is hidden again.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class onClickHalo : MonoBehaviour {
	public Transform plane;
	public bool flag;
	public float time;
	public float timeSet;
	public bool maxSize;
	public Transform particle;

	
	public onClickHalo() {
		maxSize = true;
	}

	
	public virtual void Start() {
		plane.active = false;
	}
	
	public virtual void Update() {
		if (Input.GetButtonDown("Fire1")) {
			plane.active = true;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Places the plane 5 units from the camera along the ray through the cursor.
			plane.position = ray.GetPoint(5);
			flag = true;
		}
		if (flag && Time.time > time) {
			if (plane.localScale.x < 1 && maxSize)
				plane.localScale += new Vector3(0.05f, 0.05f, 0.05f);
			else {
				plane.localScale -= new Vector3(0.05f, 0.05f, 0.05f);
				maxSize = false;
			}
			time = Time.time + timeSet;
			// Vector3 equality in Unity allows tiny float error, so repeated subtraction can match
			// zero. The resets prepare the next click.
			if (plane.localScale == Vector3.zero) {
				plane.active = false;
				maxSize = true;
				flag = false;
			}
		}
	}

	public virtual void Main() {
	}

}
