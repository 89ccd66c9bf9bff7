/*
 * Handles first-person mouse look, fires snowballs from the camera, spawns snowman enemies and
 * shows the end screen. The static points and shots are shared with the enemy and snowball
 * scripts: enemies add to points when destroyed, and each snowball lowers shots when it collides.
 * Start must run before any call to EnemySpawn, because it stores the prefab that the static
 * method instantiates. The game ends once shots reaches zero, and Restart reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class player : MonoBehaviour
{
    public static float mouseSens = 3.0f; //чувствительность мыши
    public float  shoot; //сила выстрела

    public int ammo;
    
    private Rigidbody rb; //ссылка на Rigidbody игрока

    private Transform camera; //ссылка на камеру игрока

    public GameObject Snowball;

    public static int points = 0;
    float maxTiltUP = -80;
    float maxTiltDOWN = 70;

    public Button restart;

    public GameObject Snowman;
    /// <summary>
    /// Static copy of Snowman so the static EnemySpawn can instantiate it.
    /// </summary>
    private static GameObject enemy;
    public Text score;
    public Text Ammo;
    /// <summary>
    /// Counts snowballs that have not yet landed; it starts equal to ammo and ends the game at
    /// zero.
    /// </summary>
    public static int shots=0;

    public Text finalScore;
    public GameObject endScreen;

    public Image aim;
    // Start is called before the first frame update
    void Start()
    {
        enemy=Snowman;
        restart.onClick.AddListener(Restart);
       rb = GetComponent<Rigidbody>();

       camera = transform.GetChild(0);

       for(int i = 0;i<10;i++)
            EnemySpawn();

       Ammo.text = ammo.ToString();
       shots = ammo;
    }

    void FixedUpdate()
    {
       float horizontal = transform.eulerAngles.y + Input.GetAxis("Mouse X")*mouseSens ;
       // Euler x is reported in the 0 to 360 range, so 350 becomes -10 before it is clamped to
       // -80..70.
       float vertical = camera.transform.eulerAngles.x>180? camera.transform.eulerAngles.x -360 : camera.transform.eulerAngles.x;
       vertical = Mathf.Clamp(vertical - Input.GetAxis("Mouse Y")*mouseSens, maxTiltUP, maxTiltDOWN);
       
    
       transform.eulerAngles = new Vector3(0,horizontal,0);
       camera.transform.eulerAngles = new Vector3(vertical,transform.eulerAngles.y,transform.eulerAngles.z);
    }

    // Update is called once per frame
    void Update()
    {
        score.text = points.ToString();
        if(Input.GetMouseButtonDown(0) && ammo>0){
            GameObject snowball = Instantiate(Snowball,camera.transform.position+camera.transform.forward * 2,camera.transform.rotation);
            snowball.GetComponent<Rigidbody>().AddForce(camera.transform.forward*shoot);
            ammo--;
            Ammo.text = ammo.ToString();
        }

        // Stays true after the game ends, so EndGame runs again every frame.
        if(shots <= 0)
            EndGame();
    }

    public static void EnemySpawn(){
        // Integer Range excludes the upper bound, giving 0 to 3.
        int quadrant = Random.Range(0,4);
       
        Vector3 SpawnLocation = new Vector3(Random.Range(5.0f,35.0f),0,Random.Range(5.0f,35.0f));
        // The quadrant picks the signs of x and z; y is always 0.
        switch(quadrant){
            case 0:
                SpawnLocation = new Vector3(Random.Range(5.0f,35.0f),0,Random.Range(5.0f,35.0f));
                break;
            case 1:
                SpawnLocation = new Vector3(Random.Range(-5.0f,-35.0f),0,Random.Range(5.0f,35.0f));
                break;
            case 2:
                SpawnLocation = new Vector3(Random.Range(5.0f,35.0f),0,Random.Range(-5.0f,-35.0f));
                break;
            case 3:
                SpawnLocation = new Vector3(Random.Range(-5.0f,-35.0f),0,Random.Range(-5.0f,-35.0f));
                break;
        }
        Instantiate(enemy,SpawnLocation,Quaternion.identity);
    }   
        private void EndGame()
        {
            aim.enabled=false;
            endScreen.SetActive(true);
            finalScore.text  = points.ToString();
        }
        private void Restart()
        {
            // Static fields survive the scene reload, so points is cleared here, while Start
            // resets shots.
            points = 0;
            SceneManager.LoadScene("game");
        }
    }
