/*
 * Holds one car's tuning values as public fields that can be set in the Inspector. The class has
 * no methods of its own, so the values only take effect where other code reads them from this
 * component.
 */
using UnityEngine;
public class Car : MonoBehaviour
{
    public string carName = string.Empty;

    public float maxSteerAngle = 28.0f;
    public float steeringResponseSpeed = 200.0f;

    public float maxSpeedSteerAngle = 0.23f;
    public float maxSpeedSteeringResponse = 0.5f;


    public float maxSpeed = 60.0f;

    public float maxTorque = 35.0f;
    public float minTorque = 10.0f;
    public float brakePower = 40.0f;

    public float adjustCentreOfMass = 0.25f;

    public float burnoutSlipEffect = 0.4f;
    public float burnoutTendency = 0.2f;
    public float spinoutSlipEffect = 0.5f;
    public float sideSlideEffect = 0.5f;

    public float downForce = 30.0f;

    public float numGears = 5;
    public float gearDistributionBias = 0.2f;

    public float steeringCorrection = 2.0f;
    public float oppositeLockSteeringCorrection = 4.0f;

    public float reversingSpeedFactor = 0.3f;

    public float skidGearLockFactor = 0.1f;

    public float accelChangeSmoothing = 2.0f;
    public float gearFactorSmoothing = 5.0f;
    public float revRangeBoundary = 0.8f;

    public bool preserverDirectionWhileInAir = true;

}
