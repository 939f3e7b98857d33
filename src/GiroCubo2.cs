using UnityEngine;

[System.Serializable]
public class GiroCubo2 : MonoBehaviour {
    public GiroCubo2(){
    
    }
    public virtual void  giroInfinito() {
        Vector3 angulos = transform.eulerAngles;
        // Turns 13 degrees per second about y, so a full turn takes about 27.7 seconds.
        angulos.y = transform.eulerAngles.y + 13 * Time.deltaTime;
        transform.eulerAngles = angulos;
	}
	
	// Use this for initialization
	public virtual void  Start () {
	
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		
        giroInfinito();
	}
}
