/*
 * Turns this object toward one of eight stored transforms when it enters a trigger with a matching
 * tag. Each physics step, FixedUpdate copies target into the first empty slot, and OnTriggerEnter
 * picks a slot by the trigger's tag.
 */
using UnityEngine;

public class playerlooktowardenemy : MonoBehaviour {
	public Transform target;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform target7;
	public Transform target8;
	void FixedUpdate() {
		// While target is null, target1 stays null and later slots never fill; once target is set
		// and unchanged, all eight slots hold it within eight steps.
		if (target1 == null) {
			target1 = target;
		} else if (target2 == null) {
			target2 = target;
		} else if (target3 == null) {
			target3 = target;
		} else if (target4 == null) {
			target4 = target;
		} else if (target5 == null) {
			target5 = target;
		} else if (target6 == null) {
			target6 = target;
		} else if (target7 == null) {
			target7 = target;
		} else if (target8 == null) {
			target8 = target;
		}
	}
	void OnTriggerEnter(Collider collider){ 
		// A tag without a suffix maps to target1, and suffix n maps to target n+1.
		if (collider.tag.Equals ("Movetowardsenemy")) {
			transform.LookAt (target1);
		} else if (collider.tag.Equals ("Movetowardsenemy1")) {
			transform.LookAt (target2);
		} else if (collider.tag.Equals ("Movetowardsenemy2")) {
			transform.LookAt (target3);
		} else if (collider.tag.Equals ("Movetowardsenemy3")) {
			transform.LookAt (target4);
		} else if (collider.tag.Equals ("Movetowardsenemy4")) {
			transform.LookAt (target5);
		} else if (collider.tag.Equals ("Movetowardsenemy5")) {
			transform.LookAt (target6);
		} else if (collider.tag.Equals ("Movetowardsenemy6")) {
			transform.LookAt (target7);
		} else if (collider.tag.Equals ("Movetowardsenemy7")) {
			transform.LookAt (target8);
		}
	}
}
