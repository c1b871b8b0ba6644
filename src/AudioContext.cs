/*
 * Declares an Entitas context named Audio with one component, Sound, which holds a filename, a
 * loop flag, a volume and a pitch. The lookup gives Sound index 0 and a component count of 1, and
 * the context is built from those tables. The entity class adds or reads Sound at that index, and
 * the matcher selects the entities that have it.
 */
using Entitas;

/// <summary>A sound to play.</summary>
public sealed class SoundComponent : IComponent {
    public string Filename;
    public bool Loop;
    public float Volume;
    public float Pitch;
}

/// <summary>Component indices for the Audio context.</summary>
public static class AudioComponentsLookup {

    /// <summary>
    /// The index is the position in componentNames and componentTypes, so all three must stay in
    /// step.
    /// </summary>
    public const int Sound = 0;

    public const int TotalComponents = 1;

    public static readonly string[] componentNames = {
        "Sound"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(SoundComponent)
    };
}

/// <summary>The Audio context: requests for sounds to play.</summary>
public sealed class AudioContext : Entitas.Context<AudioEntity> {

    /// <summary>
    /// Entity creation indices start at 0, and SafeAERC counts each entity's references.
    /// </summary>
    public AudioContext()
        : base(
            AudioComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Audio",
                AudioComponentsLookup.componentNames,
                AudioComponentsLookup.componentTypes
            ),
            entity => new Entitas.SafeAERC(entity)
        ) {
    }
}

/// <summary>Accessors for Audio context entities.</summary>
public sealed class AudioEntity : Entitas.Entity {

    public SoundComponent sound { get { return (SoundComponent)GetComponent(AudioComponentsLookup.Sound); } }
    public bool hasSound { get { return HasComponent(AudioComponentsLookup.Sound); } }

    public void AddSound(string newFilename, bool newLoop, float newVolume, float newPitch) {
        var index = AudioComponentsLookup.Sound;
        // CreateComponent may hand back a pooled instance, so every field is set before the
        // component is added.
        var component = CreateComponent<SoundComponent>(index);
        component.Filename = newFilename;
        component.Loop = newLoop;
        component.Volume = newVolume;
        component.Pitch = newPitch;
        AddComponent(index, component);
    }
}

/// <summary>Matchers for the Audio context.</summary>
public sealed class AudioMatcher {

    static Entitas.IMatcher<AudioEntity> _matcherSound;

    public static Entitas.IMatcher<AudioEntity> Sound {
        get {
            // Built on first use and then cached. Setting componentNames gives the matcher
            // readable names.
            if (_matcherSound == null) {
                var matcher = (Entitas.Matcher<AudioEntity>)Entitas.Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Sound);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherSound = matcher;
            }

            return _matcherSound;
        }
    }
}
