/*
 * Builds one playable scene from a Scene.Type and then runs it. The constructor seeds both lists
 * with a placeholder: an EmptyCharacter and a NONE background. Its switch then adds the scene's
 * own background and characters, briefing text, script and point limit. AddCharacter and
 * AddBackground make each new entry current, so the last one added is what shows first.
 * change_background and change_character later pick another loaded entry by its type. The expected
 * order is Load, then Initialise, then Update and Draw each frame, and Unload at the end.
 */
using Fivesome.Characters;
using Fivesome.Scripts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Fivesome
{
    public class Scene
    {
        /// <summary>
        /// Index 0 always holds the NONE background added in the constructor, ahead of the scene's
        /// own background.
        /// </summary>
        List<Background> backgrounds;

        /// <summary>
        /// Index 0 is always the EmptyCharacter. The list reference is readonly, but it still grows
        /// through AddCharacter, which only the constructor calls.
        /// </summary>
        public readonly List<Character> characters;
        /// <summary>
        /// Holds the last character passed to AddCharacter. For BEN_ELDANIA_LIBYA this is MCHummus,
        /// because it is added after BenEldania.
        /// </summary>
        public Character current_character;
        public Background current_background;

        public readonly Script script;
        public readonly string briefing_text;

        /// <summary>
        /// Every case in the switch sets this to 4. A Type that no case handles leaves it at 0.
        /// </summary>
        public readonly int MAXPOINTS;
        /// <summary>
        /// Starts equal to MAXPOINTS when the constructor ends.
        /// </summary>
        public int current_points;

        /// <summary>
        /// Each value except NONE has its own case in the constructor's switch, which fixes that
        /// scene's background, characters, script and briefing.
        /// </summary>
        public enum Type
        {
            NONE, MCHUMMUS_TOILETS, BEN_ELDANIA_LIBYA, MIKO_SHOP, KIKI_POOL, MARIAH_DANCE, KRISTINA_PARK, KIKI_HIKING, MIKO_BAR,
            KRISTINA_LECTURE, MARIAH_CONCERT, MARIAH_HERPLACE, MIKO_YOURPLACE, KIKI_BEACH, KRISTINA_MAINFRAME
        };

        public Scene(Type type)
        {
            // A capacity of 3 fits the placeholder plus up to two scene characters, which is the
            // most any case adds (BEN_ELDANIA_LIBYA).
            characters = new List<Character>(3);
            backgrounds = new List<Background>(3);
            // Adding the placeholder first means the list is never empty, and current_character is
            // set even before a case adds anyone.
            AddCharacter(new EmptyCharacter());
            // This is added directly rather than through AddBackground, so it does not become
            // current_background; it can still be reached later with
            // change_background(Background.Type.NONE).
            backgrounds.Add(new Background(Background.Type.NONE));
            // A Type with no case here, such as NONE, leaves script null, and
            // MAXPOINTS and briefing_text at their defaults, so Initialise and Update would then
            // throw.
            switch (type)
            {
                case Type.MCHUMMUS_TOILETS:
                    AddBackground(new Background(Background.Type.BATHROOM));
                    briefing_text = "MC Hummus is in a bad mood. You must win him over with your charms and get him to take you to the library.";
                    AddCharacter(new Mariah());
                    script = new EmotionTest(this);
                    MAXPOINTS = 4;
                    break;
                case Type.BEN_ELDANIA_LIBYA:
                    AddBackground(new Background(Background.Type.YOUR_PLACE));
                    briefing_text = "In this scene you are going to meet MC Hummus and Ben Eldania.";
                    AddCharacter(new BenEldania());
                    AddCharacter(new MCHummus());
                    script = new TestScriptTwo(this);
                    MAXPOINTS = 4;
                    break;
                case Type.MIKO_BAR:
                    AddBackground(new Background(Background.Type.BAR));
                    briefing_text = "That was quite a hike. You take a shower, get changed and head down to Baller Industries's hottest night club. Le Club de Baller.";
                    AddCharacter(new Miko(Animation.Type.idle));
                    script = new MikoBar(this);
                    MAXPOINTS = 4;
                    break;
                case Type.MIKO_SHOP:
                    AddBackground(new Background(Background.Type.CLOTHING_STORE));
                    briefing_text = "You need to buy some new clothes to impress the beautiful girls. So you go to the most expensive clothing store you know of. You are a logical person.";
                    AddCharacter(new Miko(Animation.Type.idle));
                    script = new MikoBoutique(this);
                    MAXPOINTS = 4;
                    break;
                case Type.MIKO_YOURPLACE:
                    AddBackground(new Background(Background.Type.YOUR_PLACE));
                    briefing_text = "So Miko is coming over tonight and you're planning to ask the big question, so everything needs to be perfect. You've already finished making dinner and now you're just waiting. Fifteen minutes after she said she'd arrive, you finally hear a knock on the door and you rush to open it.";
                    AddCharacter(new Miko(Animation.Type.idle));
                    script = new MikoYourPlace(this);
                    MAXPOINTS = 4;
                    break;
                case Type.KIKI_BEACH:
                    AddBackground(new Background(Background.Type.BEACH));
                    briefing_text = "Kiki wakes you up with a phone call. She wants to meet at a beach you haven't heard of. You get changed and meet her down there.";
                    AddCharacter(new KikiBikini(Animation.Type.idle));
                    script = new KikiBeach(this);
                    MAXPOINTS = 4;
                    break;
                case Type.KIKI_HIKING:
                    AddBackground(new Background(Background.Type.HIKING_TRAIL));
                    briefing_text = "Kiki calls and asks you to go hiking with her. You put on your hiking sunglasses and prepare for the mountains.";
                    AddCharacter(new KikiClothed(Animation.Type.idle));
                    script = new KikiHike(this);
                    MAXPOINTS = 4;
                    break;
                case Type.KIKI_POOL:
                    AddBackground(new Background(Background.Type.SWIMMING_POOL));
                    briefing_text = "Alright! You got a date! You decide to head over to the pool to get in shape for your big date.";
                    AddCharacter(new KikiBikini(Animation.Type.idle));
                    script = new KikiPool(this);
                    MAXPOINTS = 4;
                    break;
                case Type.KRISTINA_LECTURE:
                    AddBackground(new Background(Background.Type.LECTURE));
                    briefing_text = "Your head hurts from last night. Veronica just called to see if you're free to go to a programming lecture at Baller Industries Headquarters. Morgan Hale is giving a talk titled 'Instantiate a Baller'. ";
                    AddCharacter(new Veronica());
                    script = new KristinaLecture(this);
                    MAXPOINTS = 4;
                    break;
                case Type.KRISTINA_MAINFRAME:
                    AddBackground(new Background(Background.Type.MAINFRAME));
                    briefing_text = "After that Baller Industries lecture, you have been interested in programming computers. You head over to the Baller Industries Museum of Old Computers.";
                    AddCharacter(new Veronica());
                    script = new KristinaMainframe(this);
                    MAXPOINTS = 4;
                    break;
                case Type.KRISTINA_PARK:
                    AddBackground(new Background(Background.Type.PARK));
                    briefing_text = "You are quite the player! You decide to go to the park to give your game a rest.";
                    AddCharacter(new Veronica());
                    script = new KristinaPark(this);
                    MAXPOINTS = 4;
                    break;
                case Type.MARIAH_CONCERT:
                    AddBackground(new Background(Background.Type.ROCK_CONCERT));
                    briefing_text = "You hate rock and roll, but Mariah is going to be there. Let's get this stupid thing over with.";
                    AddCharacter(new Mariah(Animation.Type.idle));
                    script = new MariahRockConcert(this);
                    MAXPOINTS = 4;
                    break;
                case Type.MARIAH_DANCE:
                    AddBackground(new Background(Background.Type.DANCE_STUDIO));
                    briefing_text = "Another date! Maybe that fivesome you want to organize isn't out of the question. You sign up for dance classes in case one of your dates wants to dance.";
                    AddCharacter(new Mariah(Animation.Type.idle));
                    script = new MariahDanceClass(this);
                    MAXPOINTS = 4;
                    break;
                case Type.MARIAH_HERPLACE:
                    AddBackground(new Background(Background.Type.MARIAHS_PLACE));
                    briefing_text = "Tonight's the big night. You have a date with Mariah Milano, at her place. Don't mess it up!";
                    AddCharacter(new Mariah(Animation.Type.idle));
                    script = new MariahHerPlace(this);
                    MAXPOINTS = 4;
                    break;
            }
            // With MAXPOINTS 4 the scene opens at 4 points; with an unhandled Type both values
            // stay 0.
            current_points = MAXPOINTS;
        }

        /// <summary>
        /// Appends the character and makes it current, so the order of calls in a case decides
        /// which character is on screen first.
        /// </summary>
        void AddCharacter(Character character)
        {
            characters.Add(character);
            current_character = character;
        }

        /// <summary>
        /// Mirrors AddCharacter: the latest background added becomes the one that is drawn.
        /// </summary>
        void AddBackground(Background background)
        {
            backgrounds.Add(background);
            current_background = background;
        }

        /// <summary>
        /// Scans the whole list without stopping early, so if two backgrounds share a type the
        /// later one wins. If none matches, current_background stays as it was.
        /// </summary>
        public void change_background(Background.Type type)
        {
            foreach (Background c in backgrounds)
            {
                if (c.type == type) current_background = c;
            }
        }

        /// <summary>
        /// Same rule as change_background: the last match wins, and no match leaves
        /// current_character unchanged.
        /// </summary>
        public void change_character(Character.Type type)
        {
            foreach (Character c in characters)
            {
                if (c.type == type) current_character = c;
            }
        }

        /// <summary>
        /// Loads each character and background in the lists, placeholders included, and not only
        /// the current ones.
        /// </summary>
        public void Load()
        {
            foreach (Character c in characters)
                c.Load();
            foreach (Background b in backgrounds)
                b.Load();
        }

        /// <summary>
        /// Releases content through Globals.UnloadContent instead of through each character or
        /// background.
        /// </summary>
        public void Unload()
        {
            Globals.UnloadContent();
        }

        /// <summary>
        /// The script is initialised before the characters, and every character in the list is
        /// initialised, not just the current one.
        /// </summary>
        public void Initialise()
        {
            script.Initialise();
            foreach (Character c in characters) c.Initialise();
        }

        /// <summary>
        /// Only the current character is updated, and this happens before script.Update in each
        /// frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            current_character.Update(gameTime);
            script.Update();
        }

        /// <summary>
        /// Drawn in call order: background, then character, then the script's output last.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            current_background.Draw(spriteBatch);
            current_character.Draw(spriteBatch);
            script.Draw(spriteBatch);
        }
    }
}
