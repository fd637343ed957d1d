/*
 * Cinemachine extension that pins the virtual camera's Y position to m_YPosition after the Body
 * stage, leaving X and Z as the camera computed them.
 */
using Cinemachine;
using UnityEngine;


[ExecuteInEditMode]
[SaveDuringPlay]
[AddComponentMenu("")]
public class lockYaxis : CinemachineExtension
{
    [Tooltip("Lock the camera's Y position to this value")]
    public float m_YPosition = 10;

    protected override void PostPipelineStageCallback(
        CinemachineVirtualCameraBase vcam,
        CinemachineCore.Stage stage, ref CameraState state, float deltaTime)
    {
        if (stage == CinemachineCore.Stage.Body)
        {
            Vector3 pos = state.RawPosition;
            pos.y = m_YPosition;
            state.RawPosition = pos;
        }
    }
}
