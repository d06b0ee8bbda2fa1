/*
 * Drives the player with physics forces from input and allows one jump until it touches a
 * Floor-tagged object. It also counts Item pickups and reports them to the ItemManager. Falling
 * below zero height reloads the stage. Reaching a Point loads the next stage when every item was
 * collected, and reloads the current one otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Move : MonoBehaviour
{
    Rigidbody rigid;
    /// <summary>
    /// True after a jump until a collision with a Floor-tagged object clears it.
    /// </summary>
    bool JumpCoolTime;
    public int Item_Count = 0;
    AudioSource audio;
    public ItemManager manager;

    private void Awake()
    {
        rigid = GetComponent<Rigidbody>();
        audio = GetComponent<AudioSource>();
        JumpCoolTime = false;
        
    }

    void Update()
    {
        if(Input.GetButtonDown("Jump")&& !JumpCoolTime)
        {
            rigid.AddForce(new Vector3(0, 30, 0), ForceMode.Impulse);
            JumpCoolTime = true;
        }

        if(transform.position.y<0)
        {
            // Scene names are "Stage" plus the stage number, so stage 2 reloads "Stage2".
            SceneManager.LoadScene("Stage"+manager.Stage);
        }
    }

    private void FixedUpdate()
    {
        float Horizontal = Input.GetAxisRaw("Horizontal");
        float Vertical = Input.GetAxisRaw("Vertical");

        rigid.AddForce(new Vector3(Horizontal, 0, Vertical), ForceMode.Impulse);
    }

    private void OnCollisionEnter(Collision collision)
    {
        
        if(collision.gameObject.tag == "Floor")
        {
            JumpCoolTime = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Item")
        {
            Item_Count++;
            other.gameObject.SetActive(false);
            audio.Play();
            manager.Getitem(Item_Count);
        }
        if(other.tag == "Jumping")
        {
            rigid.AddForce(Vector3.up * 40, ForceMode.Impulse);
        }
        if(other.tag == "Point")
        {
            if(Item_Count==manager.TotalItemCount)
            {
                // With Stage 2 and all items counted, this loads "Stage3".
                SceneManager.LoadScene("Stage" + (manager.Stage+1));
            }
            else
                SceneManager.LoadScene("Stage" + manager.Stage);
        }
    }

}
