using UnityEngine;

// This is used to Manage Whole Music, Background and 
// button sound in single instance.
public class Sound : MonoBehaviour
{
    //It Control to scale of texture which display on GUI-View Camera.
    private float originalWidth = 1024.0f; //modified this and
    private float originalHeight = 768.0f; //this to your requiered screen size.
    private Vector3 scale;
    [System.NonSerialized]
    static Sound instance;
    public AudioClip backGround_Music;
    public AudioClip button_Sound;
    AudioSource backGround;
    AudioSource button;

    //called when the gameObject with this script is loaded.
    void Awake()
    {
        //Makes sure that only one instance of this gameObject exists
        //beacuse there is a possibility it can load multiple time 
        //since we're calling Application.LoadLevel a lot.
        if (instance != null && instance != this)
        {
            // A second copy loaded with a new scene removes itself, so only one music source
            // plays.
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

    }


    // Use this for initialization
    void Start()
    {
        Set_BackGround();
        Set_Audio();
    }
    public static Sound GetInstance()
    {
        return instance;
    }

    // Update is called once per frame
    void Update()
    {
    }

    // Set background sound equal to backGround_Music.
    public void Set_BackGround()
    {
        // A Music value of 0, the default when the key is missing, creates the looping music
        // source; otherwise backGround stays null and Play_BackGround or Stop_Background would
        // throw.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            backGround = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
            backGround.loop = true;
            backGround.clip = backGround_Music;
            backGround.volume = 1;
            // The source is set up even when BackSound is non-zero; it just isn't started.
            if (PlayerPrefs.GetInt("BackSound") == 0)
            {
                backGround.Play();
            }
        }
    }
    void OnGUI()
    {
        //calculate the scale the matrix
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        //keeps the old matrix.
        Matrix4x4 oldMatrix = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        // The scaled matrix is restored at once, so nothing is drawn with it.
        GUI.matrix = oldMatrix;
    }

    // Plays background music.
    public void Play_BackGround()
    {
        backGround.Play();
    }

    // Stops background music.
    public void Stop_Background()
    {
        backGround.Stop();
    }

    // Set audioSource equal to button sound.
    public void Set_Audio()
    {
        // Each call adds another AudioSource, so Set_Audio should run only once per object.
        button = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        button.loop = false;
        button.clip = button_Sound;
        button.volume = 1.0f;

    }

    public void Play_FxSound()
    {
        if (PlayerPrefs.GetInt("FX") == 0)
        {
            button.Play();
        }
    }
}
