/*
 * Trains a rigidbody agent to push itself from a shared start to a goal. Awake copies both
 * transforms from the parent manager, and each episode resets motion and position. Observations
 * are scaled positions and planar velocity, and the two actions become forces in x and z.
 */
using UnityEngine;
using Unity.MLAgents;
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;

public class NeighAgent : Agent {

    private Rigidbody rBody;

    public Transform startTransf;
    public Transform goalTransf;
    
    public float forceMultiplier = 10f;

    private void Awake() {
        rBody = GetComponent<Rigidbody>();

        // If the parent has no AgentManager, am is null and the next line throws.
        AgentManager am = transform.parent.GetComponent<AgentManager>();
        
        startTransf = am.getStartTransf();
        goalTransf = am.getGoalTransf();
    }

    public override void OnEpisodeBegin() {
        rBody.angularVelocity = Vector3.zero;
        rBody.velocity = Vector3.zero;
        
        transform.localPosition = startTransf.localPosition;
    }

    public override void CollectObservations(VectorSensor sensor) {
        // Positions and velocities are divided by 10, giving eight floats: two 3-vectors plus x
        // and z velocity.
        sensor.AddObservation(goalTransf.localPosition / 10);
        sensor.AddObservation(transform.localPosition / 10);
        sensor.AddObservation(rBody.velocity.x / 10);
        sensor.AddObservation(rBody.velocity.z / 10);
    }

    public override void OnActionReceived(ActionBuffers actionBuffers) {
        Vector3 controlSignal = Vector3.zero;

        controlSignal.x = actionBuffers.ContinuousActions[0];
        controlSignal.z = actionBuffers.ContinuousActions[1];
        
        rBody.AddForce(controlSignal * forceMultiplier);
        
        float dist = Vector3.Distance(transform.localPosition, goalTransf.localPosition);
        
        // reached goal
        if (dist < 1.0f) {
            // Within 1 unit of the goal the episode ends with reward 1. Dropping below y 0 ends it
            // with no reward set.
            SetReward(1.0f);
            EndEpisode();
        } else if (transform.localPosition.y < 0f) { // falls off the table
            EndEpisode();
        }
    }
    
    public override void Heuristic(in ActionBuffers actionsOut) {
        ActionSegment<float> actions = actionsOut.ContinuousActions;
        actions[0] = Input.GetAxis("Horizontal");
        actions[1] = Input.GetAxis("Vertical");
    }
}
