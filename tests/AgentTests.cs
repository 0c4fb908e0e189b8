/*
 * Runs the example under xUnit: one test checks the whole console output, including a reward of 1
 * for each agent, and the other checks one agent's reset observations and the end of its first
 * episode.
 */
using Unity.MLAgents.Sensors;
using UnityEngine;
using Xunit;

public class AgentTests {
    [Fact]
    public void AgentsSpawnAndReachTheGoal() {
        StringWriter output = new();
        Console.SetOut(output);
        Example.Main();
        Assert.Equal("Vector3 { x = 8, y = 0.5, z = 0 }\nBefore Creation\nAfter Creation\nReward 1\nReward 1\nReward 1\n", output.ToString());
    }

    [Fact]
    public void EpisodeBeginsAtRestAndEndsOffTheTable() {
        NeighAgent agent = Example.Scene().transform.children[0].GetComponent<NeighAgent>();
        agent.startTransf.localPosition = new Vector3(1, -1, 2);
        agent.GetComponent<Rigidbody>().velocity = new Vector3(3, 0, 4);
        agent.OnEpisodeBegin();
        VectorSensor sensor = new();
        agent.CollectObservations(sensor);
        // The expected values are the goal (8, 0.5, 0) and the start (1, -1, 2) each times 0.1,
        // then two zeros despite the velocity set above.
        Assert.Equal([0.8f, 0.05f, 0, 0.1f, -0.1f, 0.2f, 0, 0], sensor);
        agent.RequestDecision();
        Assert.Equal(1, agent.CompletedEpisodes);
        Assert.Equal(0, agent.reward);
    }
}
