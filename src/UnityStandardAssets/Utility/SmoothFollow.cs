using System;
using UnityEngine;

namespace UnityStandardAssets.Utility {
	public class SmoothFollow : MonoBehaviour {
		#region Fields

		// The target we are following
		[SerializeField] private Transform target;

		/// <summary>
		/// Damping times deltaTime is the fraction of the gap closed per frame: 2 at 60 fps closes
		/// about 3%.
		/// </summary>
		[SerializeField] private float   rotationDamping;
		[SerializeField] private float   heightDamping;

		// The distance in the x-z plane to the target
		[SerializeField] private float distance = 10.0f;

		// the height we want the camera to be above the target
		[SerializeField] private float height = 5.0f;

		#endregion

		#region Methods

		private void Start() {}

		/// <summary>
		/// LateUpdate runs after every Update, so the target has already moved this frame and the
		/// camera doesn't lag a frame.
		/// </summary>
		private void LateUpdate() {
			// Early out if we don't have a target
			if (!target) return;

			// Calculate the current rotation angles
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight        = target.position.y + height;

			// LerpAngle takes the short way round, so 350 to 10 degrees passes through 0.
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight        = transform.position.y;

			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

			// Damp the height
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

			// Convert the angle into a rotation
			var currentRotation = Quaternion.Euler(0.0f, currentRotationAngle, 0.0f);

			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position =  target.position;
			// Only yaw is used, so the camera stays level behind the target whatever its pitch or
			// roll.
			transform.position -= currentRotation*Vector3.forward*distance;

			// Set the height of the camera
			transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

			// Always look at the target
			transform.LookAt(target);
		}

		#endregion
	}
}
