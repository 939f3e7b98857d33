/*
 * Drives a physics-based character: each frame WASD keys push its Rigidbody along its local axes
 * and the mouse turns it. While a trigger overlaps an object named "Cube", that object is placed 2
 * units above "Player" with the player's rotation.
 */
using UnityEngine;

[System.Serializable]
public class ControlePersonagem : MonoBehaviour {
    
	public float forcaBasica;
	public Vector3 forca;

	public float velocidadeRotacao;

	public float velocidadeAtual;
	
	public ControlePersonagem()
	{
		// Defaults; serialized inspector values can replace them.
		forcaBasica = 500;
		velocidadeRotacao = 90;
	}
	
	public virtual void  controleMouse() {
        Vector3 angulos = transform.eulerAngles;
        angulos.y = transform.eulerAngles.y + Input.GetAxis("Mouse X") * velocidadeRotacao * Time.deltaTime;
        transform.eulerAngles = angulos;
        angulos = transform.eulerAngles;
        // Mouse Y is subtracted, so moving the mouse up lowers the x angle.
        angulos.x = transform.eulerAngles.x - Input.GetAxis("Mouse Y") * velocidadeRotacao * Time.deltaTime;
        transform.eulerAngles = angulos;
	}
	
	public virtual void  controleWASD() {
		forca = Vector3.zero;
		
		velocidadeAtual = rigidbody.velocity.magnitude;
		
		// Pra frente
		if (Input.GetKey (KeyCode.W)) {
			forca.z = forcaBasica * Time.deltaTime;
		}
		
		// Pra trás
		if (Input.GetKey (KeyCode.S)) {
			// S is checked after W, so holding both ends in backward force; D likewise wins over
			// A.
			forca.z = -forcaBasica * Time.deltaTime;
		}
		
		// Esquerda
		if (Input.GetKey (KeyCode.A)) {
			forca.x = -forcaBasica * Time.deltaTime;
		}
		
		// Direita
		if (Input.GetKey (KeyCode.D)) {
			forca.x = forcaBasica * Time.deltaTime;
		}
		
		// Force scales with frame time: at 60 fps, W adds about 500/60 ≈ 8.3 along local z each
		// frame.
		rigidbody.AddRelativeForce (forca);
	}
	
	// Use this for initialization
	public virtual void  Start () {
    
	}
	
	// Update is called once per frame
	public virtual void  Update () {
        controleWASD();
        controleMouse();
	}
    
    public virtual void  OnTriggerStay (Collider colisor) {
		string nomeColisao = colisor.gameObject.name;
        if(nomeColisao == "Cube"){
            Vector3 posicao = colisor.transform.position;
            posicao.y = GameObject.Find("Player").transform.position.y + 2;
            colisor.transform.position = posicao;
            colisor.transform.rotation = GameObject.Find("Player").transform.rotation;
            }
	
	}
	
}
