using UnityEngine;

/// <summary>
/// 作用：测试NavMesh的AI寻路插件的AI运动
/// 挂载对象：测试
/// </summary>
public class NavigationTest : MonoBehaviour {

    private NavMeshAgent agent;
    public GameObject obj;
	// Use this for initialization
	void Start () {
        // Needs a NavMeshAgent on the same object; otherwise agent is null and Update throws.
        agent = transform.GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
        // The destination is reset every frame, so the agent keeps following obj as obj moves.
        agent.SetDestination(obj.transform.position);
	}
}
