/*
 * Builds a branching lecture-date script as a tree of conversation nodes under a head node. The
 * player meets four rounds of three options. All three options in a round point to the same next
 * DECISION node, so a pick changes only the dialogue and events along the way. Each node holds an
 * ordered list of messages and events: sound cues, emotion changes, and character and background
 * changes. D2B and D4C add a failure message and a Failure event, while D4A and D4B add a success
 * message and a Success event.
 */
using System;

using Fivesome.Characters;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome.Scripts
{
    public class KristinaLecture : Script
    {
        //start with ConversationNodes for message options
        ConversationNode D1A = new ConversationNode("Why don't you wear your glasses more?");
        ConversationNode D1B = new ConversationNode("Did you forget to wear your contacts today?");
        ConversationNode D1C = new ConversationNode("Can't wait for this lecture! Cute glasses, by the way.");
        /// <summary>
        /// DECISION2, DECISION3 and DECISION4 have empty text and act as join points. Each one
        /// collects the three options before it and offers the next three.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("That's fine, you actually look even better in glasses.");
        ConversationNode D2B = new ConversationNode("Yeah maybe you should go home and put your contacts in.");
        ConversationNode D2C = new ConversationNode("Don't worry about it, you look cute.");
        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("I never knew how complicated computer programming was.");
        ConversationNode D3B = new ConversationNode("Are you having fun? I surprisingly am.");
        ConversationNode D3C = new ConversationNode("This isn't as bad as I expected but let's leave early. I'm getting hungry.");
        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("Well, I wouldn't exactly sign myself up for a hundred more of these talks.");
        ConversationNode D4B = new ConversationNode("I've been paying my absolute full attention, I think that deserves some sort of reward.");
        ConversationNode D4C = new ConversationNode("Okay I can't stand another minute of this.");

        public KristinaLecture(Scene scene)
            : base(scene)
        {
            // The head is the root, and its three children form the first round of options.
            head = new HeadNode("");
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);
            // All three first-round options share DECISION2 as their only child, so the paths
            // merge again whatever the pick. The same pattern repeats for DECISION3 and DECISION4.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);
            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // Every node that directly precedes a round of options ends its message list with an
            // empty message. DECISION2 and DECISION4 have only that one, while the head and
            // DECISION3 add it after their narration.
            DECISION2.AddMessage("");
            DECISION4.AddMessage("");

            // The NONE changes come before the first narration and the VERONICA and LECTURE
            // changes after it, so the opening text sits in the list ahead of any character or
            // background.
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddEvent(new BackgroundChange(Background.Type.NONE));
            head.AddMessage("So you're barely awake but your phone is ringing, and it's Veronica reminding you about that programming lecture you agreed to take her to in a few hours. You quickly hop in the shower and rush down to Baller Industries headquarters.");
            head.AddEvent(new CharacterChange(Character.Type.VERONICA));
            head.AddEvent(new BackgroundChange(Background.Type.LECTURE));

            head.AddMessage("Veronica is already waiting for you by the door. She's looking adorably nerdy in some simple black-framed glasses that you've never seen her wear before, and you approach her smiling.");

            head.AddMessage("");

            // Sound cues follow the pattern veronsc2_ plus the node plus a letter. The letter
            // counts Veronica's voiced lines within that node, and each cue is added just before
            // the line it goes with. For example, D2C has cues _a, _b and _c ahead of its three
            // replies.
            D1A.AddMessage("YOU", "You look extra cute, even though I didn't think that was possible.");
            D1A.AddEvent(new ESound("veronsc2_d1a_a"));
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            D1A.AddMessage("VERONICA COOPER", "Stop it, they're hideous! It's just I woke up a little late today because I couldn't fall asleep for ages last night. Was too excited to hear this lecture today. But anyway, I didn't have enough time to put in my contacts.");

            // D1B and D1C have no player line, so their node opens straight with Veronica's reply;
            // D3B and D3C do the same later.
            D1B.AddEvent(new ESound("veronsc2_d1b_a"));
            D1B.AddEvent(new EmotionChange(Animation.Type.sad));
            D1B.AddMessage("VERONICA COOPER", "Yeah I did, sorry you have to see me like this! I hate wearing my glasses. It's just I woke up late and was in a rush, couldn't find my contacts in time, oh god, I should just go home shouldn't I, I never wear these out.");

            D1C.AddEvent(new ESound("veronsc2_d1c_a"));
            D1C.AddEvent(new EmotionChange(Animation.Type.angry));
            D1C.AddMessage("VERONICA COOPER", "Shut up, you're not excited at all, I can tell! I'm really looking forward to it though, Angus Cheng is meant to be a really interesting speaker. And thanks, I woke up too late to put in my contacts today.");

            D2A.AddMessage("YOU", "Although it does make you look even smarter, which I'll admit is a tad intimidating.");
            D2A.AddEvent(new ESound("veronsc2_d2a_a"));
            // An EmotionChange is added after the sound cue and before the Veronica line it goes
            // with. Some replies, such as D2A's second one, add no emotion event of their own.
            D2A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2A.AddMessage("VERONICA COOPER", "Is it? Well that was actually my intention - you better be on your best behaviour on our date today, I'll be scrutinizing your every move.");
            D2A.AddMessage("YOU", "What?! Well I'm at my first ever computer lecture today just for you, surely I'm off to a good start?");
            D2A.AddEvent(new ESound("veronsc2_d2a_b"));
            D2A.AddMessage("VERONICA COOPER", "Maybe. Let's go inside, I don't want to miss the start!");

            D2B.AddMessage("YOU", "You're a lot less pretty in glasses.");
            D2B.AddEvent(new ESound("veronsc2_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.angry));
            D2B.AddMessage("VERONICA COOPER", "Maybe you should go home, Alex. I think I'd rather hear this lecture on my own. ");
            // In the second round, only D2B adds a failure message, followed by the Failure event.
            // D2A and D2C add no outcome event.
            D2B.AddFailureMessage("Not a great start to a date Alex!");
            D2B.AddEvent(new Failure());

            D2C.AddMessage("YOU", "Can I try them on? I've always wondered what I'd look like in glasses.");
            D2C.AddEvent(new ESound("veronsc2_d2c_a"));
            D2C.AddMessage("VERONICA COOPER", "Here, let me show you.");
            D2C.AddMessage("YOU", "Wow, I look terrible.");
            D2C.AddEvent(new ESound("veronsc2_d2c_b"));
            D2C.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2C.AddMessage("VERONICA COOPER", "Well, not terrible! ");
            D2C.AddMessage("YOU", "But not as good as you, is what you mean to say.");
            D2C.AddEvent(new ESound("veronsc2_d2c_c"));
            D2C.AddMessage("VERONICA COOPER", "Come on, let's go inside!");

            //for d3
            DECISION3.AddMessage("You and Veronica are sitting in the best seats in the house. Some other listeners gave up their front row seats for you, probably because Veronica is so pretty. You're actually finding the talk very interesting, and Veronica looks even more fascinated.");
            DECISION3.AddMessage("");

            D3A.AddMessage("YOU", "I always just mindlessly played the games without realizing.");
            D3A.AddEvent(new ESound("veronsc2_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.happy));
            D3A.AddMessage("VERONICA COOPER", "I know, right? So many people underestimate the technicalities in even the simplest of computer programs. Although I must admit, I'm impressed you've actually been listening.");

            D3B.AddEvent(new ESound("veronsc2_d3b_a"));
            D3B.AddEvent(new EmotionChange(Animation.Type.happy));
            D3B.AddMessage("VERONICA COOPER", "I really am, this talk is so interesting. I hope you're not finding it too dull.");
            D3B.AddMessage("YOU", "Not at all. It wouldn't be with you anyway.");
            D3B.AddEvent(new ESound("veronsc2_d3b_b"));
            D3B.AddMessage("VERONICA COOPER", "Does that mean you'll come with me to more? Kidding.");

            // D3C sets a sad emotion but adds no Failure, so no third-round option adds an outcome
            // event.
            D3C.AddEvent(new ESound("veronsc2_d3c_a"));
            D3C.AddEvent(new EmotionChange(Animation.Type.sad));
            D3C.AddMessage("VERONICA COOPER", "Excuse me? There's no way I'm missing the end of this talk. You can go yourself, I'm not hungry at all.");


            D4A.AddMessage("YOU", "But this Angus guy is a good speaker, although I would like it if I could plan our next date.");
            D4A.AddEvent(new ESound("veronsc2_d4a_a"));
            D4A.AddMessage("VERONICA COOPER", "A bit presumptuous to assume there's another date? ");
            D4A.AddMessage("YOU", "Not necessarily presumptuous per se, just thought you'd had as much fun as I did today.");
            D4A.AddEvent(new ESound("veronsc2_d4a_b"));
            D4A.AddEvent(new EmotionChange(Animation.Type.kiss));
            D4A.AddMessage("VERONICA COOPER", "Well I did. And I'd like to see you again, sometime very soon.");
            // D4A and D4B end with the same success message, each followed by a Success event.
            D4A.AddSuccessMessage("Great work! You learnt a bit about computers and had a successful date.");
            D4A.AddEvent(new Success());


            D4B.AddMessage("YOU", "So when am I next seeing you?");
            D4B.AddEvent(new ESound("veronsc2_d4b_a"));
            D4B.AddEvent(new EmotionChange(Animation.Type.happy));
            D4B.AddMessage("VERONICA COOPER", "Well I suppose I am a big believer in rewarding good behaviour. So how about tomorrow?");
            D4B.AddSuccessMessage("Great work! You learnt a bit about computers and had a successful date.");
            D4B.AddEvent(new Success());


            D4C.AddMessage("YOU", "You can stay and I'll just meet you again tomorrow?");
            D4C.AddEvent(new ESound("veronsc2_d4c_a"));
            D4C.AddEvent(new EmotionChange(Animation.Type.sad));
            D4C.AddMessage("VERONICA COOPER", "Um, no it's okay. I have another programming lecture I kind of wanted to go to tomorrow, alone.");
            // D4C follows the same order as D2B: a failure message, then a Failure event, as its
            // last entries.
            D4C.AddFailureMessage("Next time stick out the lecture, even if you aren't normally interested in technology. Veronica is worth it!");
            D4C.AddEvent(new Failure());
        }
    }
}
