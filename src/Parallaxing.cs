using UnityEngine;



public class Parallaxing : MonoBehaviour
{
    public Transform[] backgrounds; //Array (lista) de todos os backgrounds a serem desenhados atrás do ator principal

    private float[] parallaxScales; //Proporção do movimento da câmera para mover os backgrounds.

    public float smoothing = 1f;

    //A suavidade com o qual o plano de fundo sigue o jogador. Definir > 0

    //Smoothing is applied to the background movement to make sure it happens at the same speed on all devices. Set to anything above 0.

    //Pode ser qualquer valor em vez de 1 tambem

    private Transform cam;

    //Refrencia para a transform da câmera

    private Vector3 previousCamPos;

    //The camera position that the backgrounds have caught up with

    // Awake é chamada antes do Start. Ótimo para referenciar entre scripts

    void Awake()
    {
        //Definindo a câmera

        cam = Camera.main.transform;
    }

    // Use this for initialization

    void Start()
    {
        //O frame anterior tem uma posição de câmera igual a posição atual, óbvio.

        previousCamPos = cam.position;

        //Atribuindo parallaxScales

        parallaxScales = new float[backgrounds.Length];

        for (int i = 0; i < backgrounds.Length; i++)
        {
            // A background further back, with a more negative z, gets a larger scale; at z = -2 it
            // moves twice the camera's shift, in the opposite direction.
            parallaxScales[i] = backgrounds[i].position.z * -1;
        }

    }

    // Update is called once per frame

    void Update()
    {
        //pra cada plano de fundo

        for (int i = 0; i < backgrounds.Length; i++)
        {
            //O paralax é o oposto do movimento da câmera, porque os planos de fundo podem se mover para os dois lados.

            float parallax = (previousCamPos.x - cam.position.x) * parallaxScales[i];

            //Atribuição de posição

            float backgroundTargetPosX = backgrounds[i].position.x + parallax;

            // Only x is shifted; y and z stay as they are.
            Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX, backgrounds[i].position.y, backgrounds[i].position.z);

            //Vai interpolar entre a posição atual dos planos de fundo e a nova posição proporcional ao movimento da câmera

            backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);

        }

        // previousCamPos follows the camera only by the part of its move that the backgrounds
        // followed, so the rest of it is applied in the next frames.

        previousCamPos = Vector3.Lerp(previousCamPos, cam.position, smoothing * Time.deltaTime);

        //O parallax pode ser aumentado ou diminuiudo, pode ser modificado pra diferentes comportamentos e esse negócio.

    }
}
