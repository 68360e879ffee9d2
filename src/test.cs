using UnityEngine;
using UnityEngine.UI;

public class test : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
    
	// Update is called once per frame
	void Update ()
	{
	
	}
    public void even()
    {

        Debug.Log("hihi");
    }

    void hehe()
    {
        Debug.Log("hehe");
    }
}
