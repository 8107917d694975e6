/*
 * Declares enums and Inspector-serializable structs for footstep setup: a texture paired with an
 * integer surface index, and a named set of footstep audio clips.
 */
using System;
using UnityEngine;

namespace Footsteps
{
    public enum ControllerType {
        RIGIDBODY, CHARACTER_CONTROLLER
    }

    public enum TriggeredBy {
        COLLISION_DETECTION, TRAVELED_DISTANCE
    }
}

public enum Direction {
    Start, Right, Front, Left, Back
}

[System.Serializable]
public struct RegisteredMaterial {
    public Texture texture;
    public int surfaceIndex;
}

[System.Serializable]
public struct SurfaceDefinition {
    public string name;
    public AudioClip[] footsteps;
}
