// Stand-in for the Unity engine's audio (AudioClip, AudioSource): no sound is made, a source keeps
// its clip, volume, loop and whether it plays.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        [SerializeField]
        private float m_Volume = 1;
        private float m_Time;

        public bool isPlaying { get; private set; }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp(value, 0, 1); }
        }

        public void Play()
        {
            m_Time = 0;
            isPlaying = clip != null;
        }

        void Update()
        {
            m_Time += Time.deltaTime;
            if (isPlaying && !loop && m_Time >= clip.length)
            {
                isPlaying = false;
            }
        }
    }
}
