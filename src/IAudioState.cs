/// <summary>
/// Writable audio-playing flag, average level and camera distance values.
/// </summary>
interface IAudioState
{
    bool audioPlaying {
       get;
       set;
		}

    float avgLevel {
       get;
       set;
		}

    float cameraDistance {
       get;
       set;
    }
}
