/*
 * Lets the player close a window once. Entering the trigger shows a prompt, and holding E while
 * inside plays the close sound and animation and records the window as closed in
 * GlobalHouseChecks. Leaving the trigger hides the prompt and stops E from having any effect.
 */
using UnityEngine;

public class WindowScript : MonoBehaviour
{
 
    [SerializeField] private Animator anim;
    [SerializeField] private GameObject pressEToCloseWindowText;
    [SerializeField] private AudioSource windowCloseSound;
    [SerializeField] private GlobalHouseChecks globalHouseChecks;
    
    private bool canClose;
    private bool wasClosed;
    private bool isEPressed;

    void Start()
    {
        canClose = false;
        wasClosed = false;
        isEPressed = false;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame that E is held, so wasClosed is what keeps Pressed from
        // running more than once.
        isEPressed = Input.GetKey(KeyCode.E);
        if (canClose == true && wasClosed == false) 
        {
            if (isEPressed == true) 
            {             
                Pressed();                      
            }         
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player") 
        {
            canClose = true;

            // After the window is closed, re-entering the trigger no longer shows the prompt.
            if (wasClosed == false) 
            {
               pressEToCloseWindowText.SetActive(true);
            }      
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player") 
        {
            canClose = false;
            pressEToCloseWindowText.SetActive(false);                                 
        }
    }

    void Pressed()
    {
        windowCloseSound.Play();
        // Sets the Animator's "Closed" bool, so the controller needs a parameter with that name.
        anim.SetBool("Closed", true);
        wasClosed = true;
        pressEToCloseWindowText.SetActive(false);
        globalHouseChecks.isWindowClosed = true;
    }
}
