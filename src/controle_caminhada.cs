/*
 * Moves a character by direct transform translation: WASD or arrows walk along local axes, Shift
 * raises speed, and Q/E and horizontal mouse turn the yaw. Return restores the pose saved in
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class controle_caminhada : MonoBehaviour {
	public float velocidade;
	public Vector3 forca;
	public float anguloRotacao;
	public float velocidadeRotacao;

	public Vector3 posicaoInicial;
	public Quaternion rotacaoInicial;
	public Vector3 eulerInicial;
	
	public controle_caminhada()
	{
		velocidade = 5;
		anguloRotacao = 90;
		velocidadeRotacao = 90;
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
		// Captured once so Return can later reset to the spawn pose.
		posicaoInicial = transform.position;
		rotacaoInicial = transform.rotation;
		eulerInicial = transform.eulerAngles;
	}
	
	public virtual void  controleWASD()
	{
		forca = Vector3.zero;
		
		if (Input.GetKey (KeyCode.LeftShift)) {
			velocidade = 8;
		}
		else {
			velocidade = 5;
		}
		
		// The reset runs before this frame's movement, so keys held with Return still shift the
		// character slightly from the start point.
		if (Input.GetKeyDown (KeyCode.Return)) {
			transform.position = posicaoInicial;
			transform.rotation = rotacaoInicial;
		}
		
		if (Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)) {
			// Speed is in units per second: at 60 fps, walking moves 5/60 ≈ 0.083 and running 8/60
			// ≈ 0.133 per frame. Later checks override earlier ones on the same axis.
			forca.z = velocidade * Time.deltaTime;
		}
		if (Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.S)) {
			forca.z = -velocidade * Time.deltaTime;
		}
		if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)) {
			forca.x = -velocidade * Time.deltaTime;
		}
		if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)) {
			forca.x = velocidade * Time.deltaTime;
		}
		
		transform.Translate (forca);
	}
	
	public virtual void  controleRotacao()
	{
		if (Input.GetKey (KeyCode.Q)) {
			Vector3 angulos = transform.eulerAngles;
			// Q and E held together cancel, since both apply 90 degrees per second in opposite
			// directions.
			angulos.y = transform.eulerAngles.y - anguloRotacao * Time.deltaTime;
			transform.eulerAngles = angulos;
		}
		if (Input.GetKey (KeyCode.E)) {
			Vector3 angulos = transform.eulerAngles;
			angulos.y = transform.eulerAngles.y + anguloRotacao * Time.deltaTime;
			transform.eulerAngles = angulos;
		}
	}
	
	public virtual void  controleMouse()
	{
		Vector3 angulos = transform.eulerAngles;
		angulos.y = transform.eulerAngles.y + Input.GetAxis ("Mouse X") * velocidadeRotacao * Time.deltaTime;
		transform.eulerAngles = angulos;
	}
    
    // Update is called once per frame
	public virtual void  Update ()
	{
		controleWASD ();
		controleRotacao ();
		controleMouse ();
	}
}
