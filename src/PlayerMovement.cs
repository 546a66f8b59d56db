/*
 * Drives the player body each physics step with a constant forward push, sideways forces from keys
 * or touch flags, and a fall check that ends the run. Update applies the skin chosen by the saved
 * "color" number (1–18) and handles Escape, the one-use super jump and the ball-jump light. Start
 * sets the body shape and the per-run flags from the scene name. The static flags are shared with
 * PlayerCollision, powerup and touch. The static cube setters only write the "color" preference,
 * so a new skin shows from the next Start, which reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class PlayerMovement : MonoBehaviour

{
    public bool ballJumping = false;
    public GameObject lightO;
    public Image realLight;
    /// <summary>
    /// Records which light animation played last: true after red, false after green. Update
    /// compares it with canBJump so each change of canBJump plays one transition, not one per
    /// frame.
    /// </summary>
    public static bool transitioning = false;
    public Image light;
    public Sprite redLight;
    public Sprite greenLight;
    public MeshFilter meshF;
    public Mesh cube;
    public Mesh sphere;
    public Rigidbody rb;
    public PlayerMovement movement;
    public PlayerCollision col;
    public float forwardforce = 250f;
    public float sidewaysforce = 500f;
    float enb;
    /// <summary>
    /// Ball jumps are allowed while true. Start sets it per scene, and cooldown clears it for five
    /// seconds after each ball jump.
    /// </summary>
    public static bool canBJump;
    public static bool canJump;

    public MeshRenderer render;
    public Material redm;
    public Material orangem;
    public Material yellowm;
    public Material greenm;
    public Material bluem;
    public Material purplem;
    public Material woodm;
    public Material pinkm;
    public Material questionm;
    public Material glitchm;
    /// <summary>
    /// While true, obstacles and falling below y = 0 end the run. The level-9 end trigger clears
    /// it.
    /// </summary>
    public static bool canDead;
    public static bool canWin;
    public Material pinkwoolm;
    public Material buttonm;
    Animator anim;
    public Animator anim2;
    /// <summary>
    /// Skin number read from the "color" preference in Start. A key that was never saved reads as
    /// 0, which matches no branch in Update, so the renderer keeps its current material.
    /// </summary>
    float color;
    MeshRenderer mesh;
    public menuscript menu;
    public bool right;
    public bool left;
    public bool jumping;
    public AudioClip stanley;
    public AudioSource audio;
    public bool forward;
    public Material dirtm;
    public Material obsidianm;
    public Material cobblestonem;
    public Material diamondorem;
    public Material bedrockm;

    /// <summary>
    /// Set to 1 when a powerup is collected, and reset to 0 by whichever of Space or touchSuperJump
    /// uses it first.
    /// </summary>
    public static float superjump;
    public GameObject some;

    public BoxCollider boxCol;
    public SphereCollider sphereCol;

    public GameObject introducing;
    public changecube change;
    public Material icem;

    
    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step. At a 0.02 s step, sidewaysforce
    /// 500 gives a velocity change of 10 per step. The forward push uses the default Force mode, so
    /// its effect depends on the body's mass.
    /// </summary>
    void FixedUpdate()
    {
        if (forward == true)
        {
            rb.AddForce(0, 0, forwardforce * Time.deltaTime);
        }
        if (Input.GetKey("d"))
        {
            rb.AddForce(sidewaysforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }

        if (Input.GetKey("a"))
        {
           rb.AddForce(-sidewaysforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        // Falling below the floor while death is allowed ends the run like an obstacle hit, but
        // canJump is left as it is.
        if (rb.position.y < 0 && canDead == true)
        {
            canWin = false;
            gammanag.gameHasEnded = true;
            movement.enabled = false;
            Invoke("Restart", gammanag.restartDelay);
        }


        // Touch flags add to the key input, so holding "d" and the right arrow together doubles
        // the sideways push.
        if (right == true)
        {
            rb.AddForce(sidewaysforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (left == true)
        {
            rb.AddForce(-sidewaysforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
    }

    void Update()
    {
        // Escape returns to the menu from every scene except the menu itself and "secretLevel".
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (SceneManager.GetActiveScene().name != "menu")
            {
                if (SceneManager.GetActiveScene().name != "secretLevel")
                {
                    SceneManager.LoadScene("menu");
                }
            }
        }
        // Maps the saved number to a material every frame. For example, 15 selects obsidianm and
        // 18 selects icem.
        if (color == 1)
        {
            mesh.material = redm;
        }
        if (color == 2)
        {
            mesh.material = orangem;
        }
        if (color == 3)
        {
            mesh.material = yellowm;
        }
        if (color == 4)
        {
            mesh.material = greenm;
        }
        if (color == 5)
        {
            mesh.material = bluem;
        }
        if (color == 6)
        {
            mesh.material = purplem;
        }
        if (color == 7)
        {
            mesh.material = pinkm;
        }
        if (color == 8)
        {
            mesh.material = woodm;
        }
        if (color == 9)
        {
            mesh.material = cobblestonem;
        }
        if (color == 10)
        {
            mesh.material = questionm;
        }
        if (color == 11)
        {
            mesh.material = pinkwoolm;
        }
        if (color == 12)
        {
            mesh.material = buttonm;
        }
        if (color == 13)
        {
            mesh.material = glitchm;
        }
        if (color == 14)
        {
            mesh.material = dirtm;
        }
        if (color == 15)
        {
            mesh.material = obsidianm;
        }
        if (color == 16)
        {
            mesh.material = diamondorem;
        }
        if (color == 17)
        {
            mesh.material = bedrockm;
        }
        if (color == 18)
        {
            mesh.material = icem;
        }
        // Applies one 30-unit upward velocity change and resets the flag, so each collected
        // powerup gives one jump.
        if (superjump == 1 && Input.GetKeyDown(KeyCode.Space))
        {
            superjump = 0;
            rb.AddForce(0, 30, 0, ForceMode.VelocityChange);
        }

        // Swaps the sprite with alpha 0 and lets anim2's transition animation bring it in.
        // Flipping transitioning keeps this block from repeating on every frame.
        if (canBJump == true && transitioning == true)
        {
            realLight.sprite = greenLight;
            realLight.color = new Color(255, 255, 255, 0);
            anim2.Play("transitionG");
            transitioning = false;
        }

        if (canBJump == false && transitioning == false)
        {
            realLight.sprite = redLight;
            realLight.color = new Color(255, 255, 255, 0);
            anim2.Play("transitionR");
            transitioning = true;
        }

    }

    /// <summary>
    /// Ground jump: while canJump is set, each contact step with "Ground" adds 350 × deltaTime
    /// upward for as long as Space or the touch jump flag is held. This gives a continuous lift
    /// rather than a single impulse.
    /// </summary>
    void OnCollisionStay(Collision collision)
    {
        if (collision.collider.tag == "Ground" && canJump == true)
        {
            if (Input.GetKey(KeyCode.Space))
            {
                rb.AddForce(0, 350 * Time.deltaTime, 0, ForceMode.VelocityChange);
            }
            if (jumping == true)
            {
                rb.AddForce(0, 350 * Time.deltaTime, 0, ForceMode.VelocityChange);
            }
        }

        // Ball jumps fire on contact with any collider, not only Ground. Starting cooldown clears
        // canBJump at once, so the next contact step does not jump again. Resetting ballJumping
        // makes one touch press give one jump.
        if (canBJump == true)
        {
            if (Input.GetKey(KeyCode.Space) || ballJumping == true)
            {
                rb.AddForce(0, 7.5f, 0, ForceMode.VelocityChange);
                StartCoroutine("cooldown");
                ballJumping = false;
            }
        }
        
    }

    /// <summary>
    /// Blocks ball jumps for five seconds. The red/green light in Update follows canBJump through
    /// this window.
    /// </summary>
    IEnumerator cooldown()
    {
        canBJump = false;
        yield return new WaitForSeconds(5);
        canBJump = true;
    }

    /// <summary>
    /// Each setter stores the number matched by its branch in Update, for example bedrock 17 and
    /// ice 18.
    /// </summary>
    public static void bedrockcube()
    {
        PlayerPrefs.SetFloat("color", 17);
    }

    public static void diamondorecube()
    {
        PlayerPrefs.SetFloat("color", 16);
    }

    public static void obsidiancube()
    {
        PlayerPrefs.SetFloat("color", 15);
    }

    public static void dirtcube()
    {
        PlayerPrefs.SetFloat("color", 14);
    }

    public static void glitchcube()
    {
        PlayerPrefs.SetFloat("color", 13);
    }

    public static void buttoncube()
    {
        PlayerPrefs.SetFloat("color", 12);
    }
    /// <summary>
    /// Called by name through Invoke from FixedUpdate once the restart delay has passed.
    /// </summary>
    public void Restart()
    {
        gammanag.Restart();
    }

    public static void pinkcube()
    {
        PlayerPrefs.SetFloat("color", 7);
    }

    public static void redcube()
    {
        PlayerPrefs.SetFloat("color", 1);
    }

    public static void orangecube()
    {
        PlayerPrefs.SetFloat("color", 2);
    }

    public static void yellowcube()
    {
        PlayerPrefs.SetFloat("color", 3);
    }

    public static void greencube()
    {
        PlayerPrefs.SetFloat("color", 4);

    }

    public static void bluecube()
    {
        PlayerPrefs.SetFloat("color", 5);
    }

    public static void purplecube()
    {
        PlayerPrefs.SetFloat("color", 6);
    }

    public static void woodencube()
    {
        PlayerPrefs.SetFloat("color", 8);
    }

    public static void cobblestonecube()
    {
        PlayerPrefs.SetFloat("color", 9);
    }

    public static void questioncube()
    {
        PlayerPrefs.SetFloat("color", 10);
    }

    public static void pinkwoolcube()
    {
        PlayerPrefs.SetFloat("color", 11);
    }

    public static void icecube()
    {
        PlayerPrefs.SetFloat("color", 18);
    }


    /// <summary>
    /// Static flags keep their values across scene loads, so they are reset here for every run. For
    /// example, canDead must be set true again after a level-9 finish cleared it.
    /// </summary>
    public void Start()
    {
        forward = true;
        canDead = true;
        color = PlayerPrefs.GetFloat("color");
        mesh = GetComponent<MeshRenderer>();
        canJump = false;
        anim = GetComponent<Animator>();
        canWin = true;
        superjump = 0;
        this.audio = GetComponent<AudioSource>();
        // In "Level 06", wait pauses the forward push for 4.5 s while the stanley clip plays.
        if (SceneManager.GetActiveScene().name == "Level 06")
        {
            StartCoroutine("wait");
            this.audio.Stop();
            this.audio.PlayOneShot(stanley);

        }

        if (SceneManager.GetActiveScene().name == "Level 08")
        {
            some.SetActive(true);
        }

        // Entering "secretLevel" stores "mmm" = 1. somethingS.second writes the same key.
        if (SceneManager.GetActiveScene().name == "secretLevel")
        {
            PlayerPrefs.SetFloat("mmm", 1f);
        }

        // Picks the shape by scene name. Level 09 uses the sphere with ball jumps off, Levels
        // 10–12 use the sphere with ball jumps on, and every other scene uses the cube and shows
        // the introducing object.
        if (SceneManager.GetActiveScene().name == "Level 09")
        {
            meshF.mesh = sphere;
            boxCol.enabled = false;
            sphereCol.enabled = true;
            canBJump = false;
        }

        if (SceneManager.GetActiveScene().name != "Level 09" && SceneManager.GetActiveScene().name != "Level 10"
            && SceneManager.GetActiveScene().name != "Level 11" && SceneManager.GetActiveScene().name != "Level 12")
        {
            boxCol.enabled = true;
            meshF.mesh = cube;
            sphereCol.enabled = false;
            introducing.SetActive(true);
            canBJump = false;
        }

        if (SceneManager.GetActiveScene().name == "Level 10" || SceneManager.GetActiveScene().name == "Level 11"
            || SceneManager.GetActiveScene().name == "Level 12")
        {
            meshF.mesh = sphere;
            boxCol.enabled = false;
            sphereCol.enabled = true;
            canBJump = true;
        }
        // With this set to true, a scene that starts with canBJump true plays the green transition
        // on the first Update. A scene that starts with canBJump false shows nothing until the
        // first change.
        transitioning = true;

    }

    /// <summary>
    /// Touch version of the Space super jump, with the same force and the same one-use reset.
    /// </summary>
    public void touchSuperJump()
    {
        if (superjump == 1)
        {
            rb.AddForce(0, 30, 0, ForceMode.VelocityChange);
            superjump = 0;
        }
    }

    /// <summary>
    /// Stops the forward push for 4.5 s. Sideways input still works during the pause.
    /// </summary>
    IEnumerator wait()
    {
        forward = false;
        yield return new WaitForSeconds(4.5f);
        forward = true;
        
    }
}
