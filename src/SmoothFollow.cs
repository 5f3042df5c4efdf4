using System;
using UnityEngine;

// Place the script in the Camera-Control group in the component menu
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;

    public SmoothFollow()
    {
        this.distance = 10f;
        this.height = 5f;
        this.heightDamping = 2f;
        this.rotationDamping = 3f;
    }

    // Update is once per frame
    public virtual void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
            return;
        
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        // Each frame covers damping times deltaTime of the remaining gap. At damping 3 and 0.02 s
        // that is 6%, and Lerp clamps it to 1 on long frames.
        float wantedHeight = target.position.y + this.height;
        float currentRotationAngle = this.transform.eulerAngles.y;
        float currentHeight = this.transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Along the damped heading. At angle 0 and distance 10 the camera sits 10 units toward -z
        // from the target.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        Vector3 position = transform.position;
        // This replaces the target's y with the damped height, so the camera lags vertically.
        position.y = currentHeight;
        transform.position = position;
        // Always look at the target
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }
}
