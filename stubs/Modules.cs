// Stand-in for the Unity engine's UI, EventSystems, SceneManagement and URP volume parts and for
// Cinemachine: only what the scripts in src/ call, written from those calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount = 1f;
        public RectTransform rectTransform => GetComponent<RectTransform>();
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The host sends pointer events by calling these handlers, as an EventSystem does.</summary>
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    /// <summary>Loads are done at the end of a frame; an asynchronous one takes four frames.</summary>
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Host.sceneIndex };

        public static void LoadScene(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex).progress = 1f;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            // Only the last requested load is kept, so a second call replaces a pending one, and
            // no build index is checked; Unity queues asynchronous loads and rejects an index not
            // in the build settings.
            return Host.loading = new AsyncOperation { sceneBuildIndex = sceneBuildIndex };
        }
    }
}

namespace UnityEngine.Rendering
{
    public class VolumeComponent
    {
        public bool active = true;
    }

    public class VolumeProfile
    {
        private readonly List<VolumeComponent> _components = new List<VolumeComponent>();

        public T Add<T>() where T : VolumeComponent, new()
        {
            T component = new T();
            _components.Add(component);
            return component;
        }

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            component = _components.OfType<T>().FirstOrDefault();
            return component != null;
        }
    }

    public class Volume : Component
    {
        public VolumeProfile profile = new VolumeProfile();
    }
}

namespace UnityEngine.Rendering.Universal
{
    public class SplitToning : VolumeComponent
    {
    }

    public class FilmGrain : VolumeComponent
    {
    }
}

namespace Cinemachine
{
    public class SaveDuringPlayAttribute : Attribute
    {
    }

    public static class CinemachineCore
    {
        public enum Stage { Body, Aim, Noise, Finalize }
    }

    public struct CameraState
    {
        public Vector3 RawPosition;
    }

    public abstract class CinemachineVirtualCameraBase : MonoBehaviour
    {
        public Transform Follow;
    }

    public abstract class CinemachineExtension : MonoBehaviour
    {
        protected abstract void PostPipelineStageCallback(CinemachineVirtualCameraBase vcam, CinemachineCore.Stage stage, ref CameraState state, float deltaTime);

        internal void AfterStage(CinemachineVirtualCameraBase vcam, CinemachineCore.Stage stage, ref CameraState state)
        {
            PostPipelineStageCallback(vcam, stage, ref state, Time.deltaTime);
        }
    }

    /// <summary>
    /// Each frame follows its Follow target through the pipeline stages, calls the extensions on
    /// its object after each stage, and places itself at the resulting RawPosition.
    /// </summary>
    public class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        void LateUpdate()
        {
            CameraState state = new CameraState { RawPosition = transform.position };
            foreach (CinemachineCore.Stage stage in Enum.GetValues<CinemachineCore.Stage>())
            {
                if (stage == CinemachineCore.Stage.Body && Follow != null)
                {
                    // The Body stage here copies the target's x and y at once and keeps the
                    // camera's own z, with no offset or damping, unlike the real camera's Body
                    // components.
                    state.RawPosition = new Vector3(Follow.position.x, Follow.position.y, transform.position.z);
                }
                foreach (CinemachineExtension extension in gameObject.components.OfType<CinemachineExtension>())
                {
                    extension.AfterStage(this, stage, ref state);
                }
            }
            transform.position = state.RawPosition;
        }
    }
}
