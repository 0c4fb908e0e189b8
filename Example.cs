// The start: builds the scene and plays it as the engine would.
using UnityEngine;

public static class Example {
    public static GameObject Scene() {
        GameObject scene = new(), goal = new(), prefab = new();
        AgentManager manager = scene.AddComponent<AgentManager>();
        manager.startTransf = new GameObject().transform;
        manager.goalTransf = goal.AddComponent<test>().transform;
        manager.goalTransf.localPosition = new Vector3(8, 0.5f, 0);
        prefab.AddComponent<Rigidbody>();
        prefab.AddComponent<NeighAgent>();
        manager.agentPrefab = prefab;
        manager.numAgents = 3;
        // Each call reaches only non-public instance Start methods of that object's components, so
        // the goal's components start before the manager does.
        goal.SendMessage("Start");
        scene.SendMessage("Start");
        return scene;
    }

    public static void Main() {
        // Every Input.GetAxis("Horizontal") call during the run reads 1; axes never set read 0.
        Input.axes["Horizontal"] = 1;
        foreach (Transform child in Scene().transform.children) {
            NeighAgent agent = child.GetComponent<NeighAgent>();
            agent.OnEpisodeBegin();
            // Stops after 300 decisions or once EndEpisode raises CompletedEpisodes, whichever
            // comes first; EndEpisode has already restarted the episode, and reward keeps its last
            // value for the log below.
            for (int i = 0; i < 300 && agent.CompletedEpisodes == 0; i++) {
                agent.RequestDecision();
            }
            Debug.Log("Reward " + agent.reward);
        }
    }
}
