/*
 * Wraps the input bindings the player scripts read: sprint counts while held, the mouse axes give
 * values, and jump only the frame it goes down.
 */
using UnityEngine;

namespace Survival.Player {
    public static class InputSystem {

        public static bool SprintKeyHeld() {
            return Input.GetButton("Sprint");
        }

        public static float HorizontalMouse() {
            return Input.GetAxis("Mouse X");
        }

        public static float VerticalMouse() {
            return Input.GetAxis("Mouse Y");
        }

        public static bool JumpKeyPressed() {
            return Input.GetButtonDown("Jump");
        }
    }
}
