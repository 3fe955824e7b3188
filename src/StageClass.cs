/*
 * Serializable data holder grouping one stage's pad, text mesh and status flags.
 */
using UnityEngine;

[System.Serializable]
public class StageClass {
	public Joystick3Djs stagePad;
	public TextMesh stageTextMesh;
	public bool canStagePad;
	public float canStagePadTime = 0.0f;
	public bool stageLocked = false;
}
