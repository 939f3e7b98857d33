/*
 * Turns a menu camera with the mouse, keeping it within about 20 degrees each way of its zero
 * angles. It loads the scene "Tela01" when the left button is released over the novoJogo GUI
 * texture.
 */
using UnityEngine;

[System.Serializable]
public class controleCamera : MonoBehaviour {
	public float velocidadeRotacao;
    public GameObject novoJogo;
    public GameObject Carregar;
    public GameObject Sair;

	public controleCamera(){
		velocidadeRotacao = 15;
	}
	
	public virtual void  movimentaCamera() {
        Vector3 angulos = transform.eulerAngles;
        angulos.y = transform.eulerAngles.y + Input.GetAxis("Mouse X") * velocidadeRotacao * Time.deltaTime;
        transform.eulerAngles = angulos;
        angulos = transform.eulerAngles;
        angulos.x = transform.eulerAngles.x - Input.GetAxis("Mouse Y") * velocidadeRotacao * Time.deltaTime;
        transform.eulerAngles = angulos;
        // eulerAngles come back in 0–360, so yaw between 20 and 180 snaps to 20 and yaw between
        // 180 and 340 snaps to 340; for example, 25 becomes 20 and 300 becomes 340, while 5 or 355
        // stay.
        if (transform.eulerAngles.y >= 20 && transform.eulerAngles.y <= 180){
            angulos = transform.eulerAngles;
            angulos.y = 20;
            transform.eulerAngles = angulos;
            }
        else if (transform.eulerAngles.y >= 180 && transform.eulerAngles.y <= 340){
            angulos = transform.eulerAngles;
            angulos.y = 340;
            transform.eulerAngles = angulos;
            }
        // The same clamp limits pitch to 340–360 or 0–20.
        if (transform.eulerAngles.x >= 20 && transform.eulerAngles.x <= 180){
            angulos = transform.eulerAngles;
            angulos.x = 20;
            transform.eulerAngles = angulos;
            return;
            }
         if (transform.eulerAngles.x <= 340 && transform.eulerAngles.x >= 180){
            angulos = transform.eulerAngles;
            angulos.x = 340;
            transform.eulerAngles = angulos;
            }
    }
    public virtual void entraNovoJogo() {
        // GetMouseButtonUp is true only on the release frame, so a held button does not reload the
        // scene each frame.
        if(Input.GetMouseButtonUp(0) && novoJogo.guiTexture.HitTest(Input.mousePosition)){
            Application.LoadLevel("Tela01");
        }
    }
    public virtual void pegaClickMenu(){
    }
	
	// Use this for initialization
	public virtual void  Start () {

    }
	
	// Update is called once per frame
	public virtual void  Update () {
		 movimentaCamera();
         entraNovoJogo();
	}
}
