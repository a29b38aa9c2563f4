/*
 * Keeps first-person camera state in which keyboard steps move the position along the current
 * front or right vector. Mouse offsets turn yaw and pitch, and the front, right and up vectors are
 * then rebuilt from those angles. Angles are kept in degrees and converted to radians only inside
 * the vector update.
 */
using System;
using TypeLib.Talmerel.Items;

namespace SEFEditor
{
    enum State { MoveForward, MoveBackward, MoveLeft, MoveRight }

    class CameraController
    {
        const double SPEED = 500;
        const double SENSITIVITY = 0.00003f;
        const double TORADIANS = Math.PI / 180;

        TypeLib.Talmerel.Items.Vector3d _position;
        TypeLib.Talmerel.Items.Vector3d _front;
        TypeLib.Talmerel.Items.Vector3d _up;
        TypeLib.Talmerel.Items.Vector3d _right;
        TypeLib.Talmerel.Items.Vector3d _worldUp;
        // Eular Angles
        double _yaw;
        double _pitch;
        double _movementSpeed;
        double _mouseSensitivity;
        double _zoom;

        public Vector3d Position => _position;
        public double Yaw => _yaw;
        public double Pitch => _pitch;

        public CameraController()
        {
            _movementSpeed = SPEED;
            _position = Vector3d.GetVector(10, 10, 10);
            _front = Vector3d.GetVector(1, 0, 0);
            _up = Vector3d.GetVector(0, 1, 0);
            _right = Vector3d.GetVector(0, 0, 1);
            _worldUp = Vector3d.GetVector(0, 1, 0);
            _zoom = 1;
            _mouseSensitivity = SENSITIVITY;
        }

        public void ProcessKeyboard(State state, double delta)
        {
            // Distance is speed times elapsed time: with delta 0.02 each call moves 10 units.
            // Forward moves along the full front vector, so a pitched camera also changes height.
            double velocity = _movementSpeed * delta;
            switch (state)
            {
                case State.MoveForward:
                    {
                        _position += _front * velocity;
                        break;
                    }
                case State.MoveBackward:
                    {
                        _position -= _front * velocity;
                        break;
                    }
                case State.MoveLeft:
                    {
                        _position -= _right * velocity;
                        break;
                    }
                case State.MoveRight:
                    {
                        _position += _right * velocity;
                        break;
                    }
            }

        }

        public void ProcessMouseMovement(double xoffset, double yoffset, bool constrainPitch = true)
        {
            // Raw offsets are scaled into degrees, so an x offset of 1000 adds about 0.03 degrees
            // of yaw.
            xoffset *= _mouseSensitivity;
            yoffset *= _mouseSensitivity;

            _yaw += xoffset;
            _pitch += yoffset;

            if (constrainPitch)
            {
                // Clamping pitch to plus or minus 89 degrees keeps front from lining up with world
                // up, where their cross product would collapse to zero.
                if (_pitch > 89.0f)
                {
                    _pitch = 89.0f;
                }
                if (_pitch < -89.0f)
                {
                    _pitch = -89.0f;
                }
            }
            UpdateCameraVectors();
        }

        public void GetViewMatrix()
        {
        }

        private void UpdateCameraVectors()
        {
            // Right depends on the new front and up depends on the new right, so these steps must
            // run in this order. With yaw and pitch at 0, front is (1,0,0) and right is (0,0,1),
            // matching the constructor's values.
            Vector3d front = Vector3d.GetVector((Math.Cos(_yaw * TORADIANS) * Math.Cos(_pitch * TORADIANS)), Math.Sin(_pitch * TORADIANS), (Math.Sin(_yaw * TORADIANS) * Math.Cos(_pitch * TORADIANS)));
            Vector3d.Normalize(ref front, ref _front);
            Vector3d.Cross(ref _front, ref _worldUp, ref _right);
            Vector3d.Normalize(ref _right, ref _right);
            Vector3d.Cross(ref _right, ref _front, ref _up);
            Vector3d.Normalize(ref _up, ref _up);
        }
    }
}
