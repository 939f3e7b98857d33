/*
 * Toggles this object's light with Q. On each left click it switches between the light and a
 * colour panel found by name in Start.
 */
using UnityEngine;

[System.Serializable]
public class controleLanterna : MonoBehaviour {
	public GameObject painelCores;

	public controleLanterna()
	{
	}
	
	public virtual void  controleMenuCores()
	{
		if(Input.GetMouseButtonUp(0))
        {
            // Opening the panel turns the light off; closing it always turns the light back on,
            // whatever its earlier state.
            if(painelCores.active == true)
            {
                painelCores.SetActive(false);
                light.enabled = true;
            } else {
                if(light.enabled == true)
                {
                    light.enabled = false;
                }
                painelCores.SetActive(true);
            }
        }
	}
	
    // Use this for initialization
	public virtual void  Start ()
	{
        painelCores = GameObject.Find("Painel de Cores");
        painelCores.SetActive(false);
    }
	
    // Update is called once per frame
	public virtual void  Update ()
	{
        if (Input.GetKeyDown (KeyCode.Q)) {
			light.enabled = !light.enabled;
        }
        
        controleMenuCores();
	}
}
