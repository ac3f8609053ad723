/*
 * Holds the ordered scene list in static state. Initialise must run first to create the array and
 * add the scenes. After that, index selects current_scene, and NextScene and PreviousScene move it
 * within bounds. Apart from the empty instance constructor, all members are static.
 */
using System;
using Microsoft.Xna.Framework.GamerServices;

namespace Fivesome
{
    public class SceneManager
    {
        #region static memebers and methods
        static int count = 0;
        static int index = 0;
        static Scene[] scene_list;
        static int trial_max;

        public static Scene current_scene { get { return scene_list[index]; } }
        private static Scene prev_scene { get { return scene_list[index - 1]; } }

        /// <summary>
        /// In trial mode the last scene is index trial_max, which is 3, the fourth scene; otherwise
        /// it is count - 1, which is 11 with the twelve scenes added.
        /// </summary>
        public static bool IsLastScene
        {
            get
            {
                if (Guide.IsTrialMode)
                    return index == trial_max;
                else
                    return index == count - 1;
            }
        }
        
        public SceneManager() { }

        public static void Initialise()
        {
            // Room for 100 scenes; Add throws IndexOutOfRangeException once count reaches 100.
            scene_list = new Scene[100];
            LoadReal();
        }

        static void LoadReal()
        {
            Add(new Scene(Scene.Type.MIKO_SHOP));
            Add(new Scene(Scene.Type.KIKI_POOL));
            Add(new Scene(Scene.Type.MARIAH_DANCE));
            Add(new Scene(Scene.Type.KRISTINA_PARK));
            Add(new Scene(Scene.Type.KIKI_HIKING));
            Add(new Scene(Scene.Type.MIKO_BAR));
            Add(new Scene(Scene.Type.KRISTINA_LECTURE));
            Add(new Scene(Scene.Type.MARIAH_CONCERT));
            Add(new Scene(Scene.Type.MARIAH_HERPLACE));
            Add(new Scene(Scene.Type.MIKO_YOURPLACE));
            Add(new Scene(Scene.Type.KIKI_BEACH));
            Add(new Scene(Scene.Type.KRISTINA_MAINFRAME));
            trial_max = 3;
        }

        public static void PreviousScene()
        {
            if (index > 0) index--;
        }

        public static void NextScene()
        {
            if (index < count - 1)
            {
                index++;
                // Runs after the increment, so it unloads the scene just left; index is at least 1
                // here, which keeps prev_scene in range. PreviousScene unloads nothing.
                prev_scene.Unload();
            }
        }

        static void Add(Scene s)
        {
            scene_list[count] = s;
            count++;
        }


        #endregion



    }
}
