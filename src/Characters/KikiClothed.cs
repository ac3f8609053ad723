/*
 * Builds the KikiClothed character with five reactions drawn at (240, 0). The idle reaction points
 * at a single laughing frame, and the laughing reaction passes false where the other four pass
 * true. The constructor then switches to the requested emotion, which is idle by default.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome.Characters
{
    public class KikiClothed : Character
    {
        public KikiClothed(Animation.Type initial_emotion) : base(Character.Type.KIKI_CLOTHED)
        {
            Vector2 pos = new Vector2(240, 0);
            reactions.Add(new Animation(Animation.Type.idle, "Characters//KikiCompressed//Clothed//Laughing//laughing0021", pos, true, 15));
            reactions.Add(new Animation(Animation.Type.angry, "Characters//KikiCompressed//Clothed//Angry//angry", pos, true, 15));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters//KikiCompressed//Clothed//Laughing//laughing", pos, false, 15));
            reactions.Add(new Animation(Animation.Type.sad, "Characters//KikiCompressed//Clothed//Sad//sad", pos, true, 15));
            reactions.Add(new Animation(Animation.Type.happy, "Characters//KikiCompressed//Clothed//Smiling//smiling", pos, true, 15));

          // Runs before initial_emotion is stored, so that field is still unset while
          // ChangeEmotion runs.
          ChangeEmotion(initial_emotion);
            this.initial_emotion = initial_emotion;
        }

        public KikiClothed() : this(Animation.Type.idle)
        { }
    }
}
