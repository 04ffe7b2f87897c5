/*
 * Drives a tank gun's aiming marker, fire-mode camera and shooting. Every frame a ray from this
 * object places a screen-space marker where it hits. Fire_Mode swaps the driving controls for the
 * fire camera and scope and back, while Tank_Change_Camera_Pos toggles only the camera and scopes.
 * The camera flag that both toggles write decides whether a press shoots. A press plays a sound
 * and starts GoNormalBullet, which fires one bullet.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RunBullet : MonoBehaviour
{

    public GameObject Bullet;
    public GameObject Tan_Gun_Bullet;
    public Transform Bullet_Pos;
    public Transform Small_Scope;
    public RawImage Small_Scope_Image;
    public RaycastHit hit;
    Vector3 direction;
    public Camera Fire_Mode_Camera;
    public RawImage BT_Fire_Button;
    public RawImage Tank_Scope;
    public GameObject Tank_Gun_GameObject;
    public RawImage Sterring;
    public RawImage Ges;
    public RawImage Break;
    public GameObject JoyStick;
    public GameObject TankFireObject;
    public GameObject FirePureObj;
    public float speed = 0.02f;
    public LayerMask mask;
    /// <summary>
    /// Force given to each bullet's rigidbody when it is spawned.
    /// </summary>
    int Speed = 50;
    /// <summary>
    /// While true, a press fires; both mode toggles write it.
    /// </summary>
    public bool camera = true;
    /// <summary>
    /// True while the driving controls are shown; Fire_Mode flips it.
    /// </summary>
    public bool Mode = true;


    void Start()
    {
        Debug.Log(Small_Scope_Image);
        Tank_Scope.enabled = false;
        Fire_Mode_Camera.enabled = false;
        Small_Scope_Image.enabled = false;
    }

    void Update()
    {
        // Scaled by 500 so the debug ray is drawn to the same length as the raycast's 500-unit
        // limit.
        Vector3 forward = transform.TransformDirection(Vector3.forward) * 500;

        Physics.Raycast(transform.position, forward, out hit, 500, mask);
        Debug.DrawRay(transform.position + new Vector3(0, 0, 0), forward, Color.green);

        // hit is a field, rewritten by the raycast each frame; only layers in mask can be hit.
        if (hit.collider)
        {
            // Convert the Vector3 to Vector2
            Vector2 screenPosition = Camera.main.WorldToScreenPoint(hit.point);

            // Now you can work with it in 2D
            if (hit.collider)
            {
                // The marker takes the main camera's pixel coordinates of the hit point, with
                // depth dropped.
                Small_Scope.position = new Vector3(screenPosition.x, screenPosition.y, 0);// Position it absolutely in screen space
                Small_Scope.gameObject.SetActive(true);
            }
        }
        else
        {
            Small_Scope.gameObject.SetActive(false);
        }
    }

    public void Tank_Change_Camera_Pos()
    {
        // Switching off also hides the small scope; switching on shows the fire camera and both
        // scope images.
        if (camera)
        {
            camera = false;
            Fire_Mode_Camera.enabled = false;
            Tank_Scope.enabled = false;
            Small_Scope_Image.enabled = false;

        }
        else
        {
            camera = true;
            Fire_Mode_Camera.enabled = true;
            Tank_Scope.enabled = true;
            Small_Scope_Image.enabled = true;
        }
    }

    public void Fire_Mode()
    {
        if (Mode)
        {
            // Entering fire mode hides the steering, accelerator and brake images.
            Mode = false;
            Fire_Mode_Camera.enabled = true;
            Tank_Scope.enabled = true;
            Sterring.enabled = false;
            Ges.enabled = false;
            Break.enabled = false;
            GameObject Vehical = GameObject.Find("final_city");
            Hero hero = Vehical.GetComponent<Hero>();
            Small_Scope_Image.enabled = false;
        }
        else
        {
            Mode = true;
            // Leaving fire mode also forces camera back on, so a press fires again even if it was
            // toggled off.
            camera = true;
            Fire_Mode_Camera.enabled = false;
            Tank_Scope.enabled = false;
            GameObject Vehical = GameObject.Find("final_city");
            Hero hero = Vehical.GetComponent<Hero>();
            hero.AccelaterBT.enabled = true;
            hero.SteeringWheel.enabled = true;
            hero.BreakBT.enabled = true;
            Sterring.enabled = true;
            Ges.enabled = true;
            Break.enabled = true;
            // Turret and barrel return to their rest orientation on leaving fire mode.
            TankFireObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            FirePureObj.transform.localRotation = Quaternion.Euler(0, 0, 0);
            Small_Scope_Image.enabled = true;
        }
    }

    public void OnPointerDown()
    {

        GameObject for_sound = GameObject.Find("ForSound");
        BGSound bs = for_sound.GetComponent<BGSound>();
        bs.tank_firePlay();
        // Started by name so that OnPointerUp can stop it by the same name.
        StartCoroutine("GoNormalBullet");
    }

    public void OnPointerUp()
    {
        // Stops only a coroutine still in its half-second wait; the bullet was already fired on
        // the press.
        StopCoroutine("GoNormalBullet");

    }

    IEnumerator GoNormalBullet()
    {

        GameObject sound = GameObject.Find("ForSound");

        BGSound bs = sound.GetComponent<BGSound>();
        // With camera off, the press only plays the sound and waits.
        if (camera)
        {
            // Sets the static zoom flag that the car's brake button clears.
            carcamcsharp.FireZoom = true;
            GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation);
            // A single AddForce in the default force mode, so the bullet's mass decides its launch
            // speed.
            SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
            yield return new WaitForSeconds(
                   0.5f);
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
        }
    }


}
