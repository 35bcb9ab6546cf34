/*
 * Drives the local player's body and camera. Update turns the body by yaw, turns the camera pivot
 * by yaw and pitch, and starts jumps, while FixedUpdate moves the body by input. Remote copies
 * skip all of this, so their Rigidbody field stays unset.
 */
using UnityEngine;

namespace Survival.Player {
    public class PlayerMovement : Photon.MonoBehaviour {

        /// <summary>
        /// Walk speed is 2 units per second, or 2 × 1.5 = 3 while sprint is held.
        /// </summary>
        float MaxSpeed { get { return WalkSpeed * (InputSystem.SprintKeyHeld() ? SprintMultiplier : 1); } }

        Rigidbody m_Rigidbody;
        public Camera MainCamera;

        float JumpForce = 3f, CameraRotationLimit = 65f, WalkSpeed = 2f, SprintMultiplier = 1.5f, yaw = 0.0f, pitch = 0.0f;

        public float MouseSensitivity = 1f;

        // Use this for initialization
        void Start() {
            if(photonView.isMine) {
                m_Rigidbody = GetComponent<Rigidbody>();
                MainCamera.gameObject.SetActive(true);
            }
        }

        // Update is called once per frame
        void Update() {
            if(photonView.isMine) {
                PlayerCameraRotation();
            }
        }

        void FixedUpdate() {
            if(photonView.isMine) {
                GlobalMovement();
            }
        }

        void GlobalMovement() {
            if(Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0) {
                if(!GetComponent<PlayerState>().IsLocked) {

                    // Translate moves in local space, so forward input follows the current yaw.
                    // Inside FixedUpdate, Time.deltaTime gives the fixed step.
                    transform.Translate(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * Time.deltaTime * MaxSpeed);

                }

            }
        }

        public bool IsGrounded() {

            RaycastHit hit;
            // Grounded means something lies within 0.45 units straight below the center of the
            // first child collider's bounds.
            if(Physics.Raycast(GetComponentInChildren<Collider>().bounds.center, -Vector3.up, out hit, 0.45f)) {


                return true;
            }
            else {
                return false;
            }
        }

        void PlayerCameraRotation() {
            if(GetComponent<PlayerState>().IsLocked) { return; }


            yaw += MouseSensitivity * InputSystem.HorizontalMouse();
            pitch -= MouseSensitivity * InputSystem.VerticalMouse();
            // Limits looking up or down to 65 degrees either way; for example, a pitch of -80
            // becomes -65.
            pitch = Mathf.Clamp(pitch, -CameraRotationLimit, CameraRotationLimit);

            transform.eulerAngles = new Vector3(0.0f, yaw, 0.0f);
            MainCamera.transform.parent.eulerAngles = new Vector3(pitch, yaw, 0.0f);

            if(InputSystem.JumpKeyPressed() && IsGrounded()) {

                m_Rigidbody.AddForce(Vector3.up * JumpForce, ForceMode.Impulse);
                StartCoroutine(Camera.main.GetComponentInParent<CameraAnimations>().IsJump(GetComponentInChildren<Collider>()));
            }
        }
        void OnLanded() {
            Camera.main.GetComponentInParent<CameraAnimations>().m_HasFinishedJump = true;
        }
        /// <summary>
        /// Any collision, not only one with the ground, marks the jump as finished.
        /// </summary>
        void OnCollisionEnter(Collision collision) {
            OnLanded();
        }
    }
}
