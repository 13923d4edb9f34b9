using UnityEngine;

/// <summary>
/// Wheel drive type, for usage with four wheeled vehicles.
/// </summary>
public enum JWheelDrive {
	
    /// <summary>
    /// Only the vehicles front wheels will receive torque.
    /// </summary>
	Front = 0,
	
    /// <summary>
    /// Only the vehicles back wheels will receive torque.
    /// </summary>
	Back = 1,
	
    /// <summary>
    /// All of the vehicles wheels will receive torque.
    /// </summary>
	All = 2
} ;
