/*
 * Defines the event objects that scripts attach to dialogue nodes. Each subclass passes its own
 * Type tag to the Event base so callers can branch on type, and each carries only the data that
 * event needs, such as a text, a sound cue name, an emotion, a character, a background or a point
 * count. EText checks its text as it is built, and ESound plays its cue through the shared sound
 * bank.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome
{
    public abstract class Event
    {
        public enum Type { Text, Sound, CharacterChange, EmotionChange, Success, Failure, PointReduction, BackgroundChange }

        /// <summary>
        /// Set by each subclass's base call, so it always matches the subclass.
        /// </summary>
        public readonly Type type;

        public Event(Type type)
        {
            this.type = type;
        }
    }

    public class BackgroundChange : Event
    {

        public readonly Background.Type bg_type;

        public BackgroundChange(Background.Type bg_type)
            : base(Event.Type.BackgroundChange)
        {
            this.bg_type = bg_type;
        }

    }

    public class EText : Event
    {
        public readonly string title, message;
        public readonly Color color;

        public EText(string title, string message, Color color)
            : base(Event.Type.Text)
        {
            this.title = title;
            this.message = message;
            this.color = color;
            CharacterTest();
        }

        public EText(string title, string message)
            : this(title, message, Color.White)
        {
        }

        /// <summary>
        /// A one-argument text gets an empty title and white color.
        /// </summary>
        public EText(string message)
            : this("", message, Color.White)
        {
        }

        private void CharacterTest()
        {
            TestString(title);
            TestString(message);
        }

        private static void TestString(string str)
        {
            // Only characters from space to tilde pass, which is printable ASCII. A newline, a tab
            // or any non-ASCII letter throws while the script that builds the event runs, and a
            // null string throws when Length is read.
            for (int i = 0; i < str.Length; i++)
                if (str[i] < ' ' || str[i] > '~')
                    throw new Exception(String.Format("{0} is a naughty character", str[i]));
        }
    }

    public class PointReduction : Event
    {

        public readonly int points;

        public PointReduction(int points)
            : base(Event.Type.PointReduction)
        {

            this.points = points;
        }
    }

    public class Success : Event
    {
        public Success() : base(Event.Type.Success) { }
    }

    public class Failure : Event
    {
        public Failure() : base(Event.Type.Failure) { }
    }

    public class ESound : Event
    {
        string filename;

        public ESound(string filename)
            : base(Event.Type.Sound)
        {
            this.filename = filename;
        }

        public void Play()
        {
            // Plays the stored name as a cue on the shared sound bank each time it is called.
            Globals.soundBank.PlayCue(filename);
        }
    }

    public class EmotionChange : Event
    {
        public readonly Animation.Type emotion;

        public EmotionChange(Animation.Type emotion)
            : base(Event.Type.EmotionChange)
        {
            this.emotion = emotion;
        }
    }

    /// <summary>
    /// Kinda useful for weird scenes where the camera changes
    /// </summary>
    public class CharacterChange : Event
    {
        public readonly Character.Type character_type;

        public CharacterChange(Character.Type character_type)
            : base(Event.Type.CharacterChange)
        {
            this.character_type = character_type;
        }
    }
}
