/*
 * Spawns agentPrefab copies at startup and exposes the shared start and goal transforms that those
 * copies read from their parent.
 */
using UnityEngine;

public class AgentManager : MonoBehaviour {
    public Transform startTransf;
    public Transform goalTransf;
    public GameObject agentPrefab;
    public int numAgents = 80;

    public Transform getStartTransf() {
        return startTransf;
    }
    
    public Transform getGoalTransf() {
        return goalTransf;
    }
    
    // Start is called before the first frame update
    void Start() {
        Debug.Log("Before Creation");
        for (int i = 0; i < numAgents; i++) {
            // Parenting to this transform matters, since NeighAgent.Awake finds this manager
            // through transform.parent.
            Instantiate(agentPrefab, transform);
        }
        
        Debug.Log("After Creation");
    }
}
