// Stand-in for ML-Agents, deciding as in Heuristic Only mode.
using UnityEngine;
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;

namespace Unity.MLAgents {
    public class Agent : MonoBehaviour {
        public float reward;
        public int CompletedEpisodes;

        public virtual void OnEpisodeBegin() { }
        public virtual void CollectObservations(VectorSensor sensor) { }
        public virtual void OnActionReceived(ActionBuffers actionBuffers) { }
        public virtual void Heuristic(in ActionBuffers actionsOut) { }

        public void SetReward(float reward) => this.reward = reward;

        public void EndEpisode() {
            CompletedEpisodes++;
            OnEpisodeBegin();
        }

        /// <summary>
        /// Runs observation, heuristic and action at once, unlike ML-Agents, where RequestDecision
        /// only schedules a decision for the next Academy step.
        /// </summary>
        public void RequestDecision() {
            CollectObservations(new VectorSensor());
            ActionBuffers actions = new([0, 0]);
            Heuristic(actions);
            OnActionReceived(actions);
        }
    }
}

namespace Unity.MLAgents.Sensors {
    public class VectorSensor : List<float> {
        public void AddObservation(float observation) => Add(observation);
        public void AddObservation(Vector3 observation) => AddRange([observation.x, observation.y, observation.z]);
    }
}

namespace Unity.MLAgents.Actuators {
    public class ActionSegment<T> : List<T> { }
    public record ActionBuffers(ActionSegment<float> ContinuousActions);
}
