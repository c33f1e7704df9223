using UnityEngine;

//This component is responsible for the direction in which objects will face.
public class CameraFacing : MonoBehaviour
{

    /// <summary>
    /// This field is private and never assigned here, so Awake always falls back to Camera.main.
    /// </summary>
    private Camera referenceCamera;
    public bool reverseFace;
    public enum Axis { up, down, left, right, forward, back };
    public Axis axis = Axis.up;

    //In case anyone wants to change the axis values in their scripts.
    public Vector3 GetAxis(Axis refAxis)
    {
        switch (refAxis)
        {
            case Axis.down: return Vector3.down;
            case Axis.forward: return Vector3.forward;
            case Axis.back: return Vector3.back;
            case Axis.left: return Vector3.left;
            case Axis.right: return Vector3.right;
        }
        // default is Vector3.up
        return Vector3.up;
    }

    private void Awake()
    {
        // if no camera referenced, grab the main camera
        if (!referenceCamera) referenceCamera = Camera.main;
    }

    private void Update()
    {
        // The target is one unit from the object toward the camera, so LookAt turns the forward
        // axis to the camera; reverseFace turns it away.
        var targetPos = transform.position + referenceCamera.transform.rotation * (reverseFace ? Vector3.forward : Vector3.back);
        // The up hint is the chosen axis in camera space, so the object rolls with the camera.
        var targetOrientation = referenceCamera.transform.rotation * GetAxis(axis);

        transform.LookAt(targetPos, targetOrientation);
    }

}
