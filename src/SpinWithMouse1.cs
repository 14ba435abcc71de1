using UnityEngine;

/// <summary>
/// Example script showing how it's possible to spin an object using a drag operation.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin With Mouse1")]
public class SpinWithMouse1 : MonoBehaviour
{
	/// <summary>
	/// Target object rotated by the drag. If not set, this object is rotated.
	/// </summary>

	public Transform target;

	Transform mTrans;

	/// <summary>
	/// Rotation speed multiplier.
	/// </summary>

	public float speed = 1f;

	/// <summary>
	/// Cache the transform.
	/// </summary>

	void Start () 
	{
		mTrans = transform;
	}

	/// <summary>
	/// Rotate the target around its vertical axis while it's being dragged.
	/// </summary>

	void OnDrag (Vector2 delta)
	{
		// Clearing the click notification stops this drag from also counting as a click.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;
		float k = 0.5f;
		if (target != null)
		{
			// Left-multiplying turns about the parent's vertical axis; delta.x of 10 at speed 1
			// turns -5 degrees.
			target.localRotation = Quaternion.Euler(0f, delta.x * -k * speed, 0f) * target.localRotation;
		}
		else
		{
			mTrans.localRotation = Quaternion.Euler(0f, delta.x * -k * speed, 0f) * mTrans.localRotation;
		}
	}
}
