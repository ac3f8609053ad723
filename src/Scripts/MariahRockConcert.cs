/*
 * Builds the branching dialogue for a concert date as a graph of ConversationNodes. There are four
 * decision stages with three options each. Every option at a stage links to the same next hub
 * node, so choices change the lines, emotions, sounds and outcome events but not the route.
 * Success events sit on D4A and D4C, and Failure events on D2C and D4B. All nodes are field
 * initialisers, so they already exist when the constructor body links them and fills in their
 * content.
 */
using System;

namespace Fivesome.Scripts
{
    /* Script Title: MariahRockConcert
     * Description : We take Mariah to a Rock Concert. The script revolves
     * around making choices to impress her as well as end the evening on a
     * good note.
     */
    public class MariahRockConcert : Script
    {
        public MariahRockConcert(Scene scene) : base(scene)
        {
            // head is the entry node and carries the opening narration. Like the hub nodes, it is
            // built with an empty string, unlike the option nodes.
            head = new HeadNode("");
            
            // The three first-stage options hang off head, added in A, B, C order.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // All three first options converge on DECISION2, so whichever is picked, the story
            // continues from the same hub.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);
            
            // Each hub offers three new options. The same pattern repeats for DECISION3 and
            // DECISION4, giving a chain of head, options, hub, options, hub and so on.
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

            // D4A, D4B and D4C get no children, so they are the last nodes of the conversation.
            // Each one ends with either a Success or a Failure event.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // DECISION3 is given only this message, with no narration of its own, unlike DECISION2
            // and DECISION4.
            DECISION3.AddMessage("");

            
            // The narration runs with no character set. The date's character and her idle emotion
            // are switched on just before the line describing her.
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddMessage("You're finally on your date with Mariah, only " +
                "downside is that it's a rock and roll concert and you're not" +
                " so sure it'll be your kind of scene. Nevertheless, you do" +
                " want to have that fivesome. You put in the effort of " +
                "dressing in as much leather and black as possible and meet " +

            "Mariah at the venue.");

            head.AddEvent(new CharacterChange(Character.Type.MARIAH));
            head.AddEvent(new EmotionChange(Animation.Type.idle));
            head.AddMessage("She's looking stunning with heavy black eye " +
                "make-up and she hugs you warmly when you arrive.");
            head.AddMessage("");
            
            
            
            // Events are added just before the line they go with. Here the emotion change and
            // first sound precede the first reply, and the second sound precedes the second reply.
            // Keep each event next to its line when editing.
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            // Sound names are built from the stage number, the option letter, and a letter for
            // each reply within the node.
            D1A.AddEvent(new ESound("mariahsc2_d1a_a"));
            D1A.AddMessage("MARIAH MILANO", "Thanks, spent ages getting the " +
                "make-up just right. You have no idea how long the 'smoky " +
                "eye' effect takes to perfect.");
            D1A.AddMessage("YOU", "Absolutely no idea.");
            D1A.AddEvent(new ESound("mariahsc2_d1a_b"));
            D1A.AddMessage("MARIAH MILANO", "Let's get inside, I'm so excited!");


            // D1B draws a confused reaction rather than an angry one and adds no failure event.
            D1B.AddEvent(new EmotionChange(Animation.Type.confused));
            D1B.AddEvent(new ESound("mariahsc2_d1b_a"));
            D1B.AddMessage("MARIAH MILANO", "What?! It's called 'smokey eyes'," +
                " it took me ages to do actually.");
            D1B.AddMessage("YOU", "It looks like you just got punched in the face, " +
                "twice.");
            D1B.AddEvent(new ESound("mariahsc2_d1b_b"));
            D1B.AddMessage("MARIAH MILANO", "Well, it's not meant to. Whatever, " +
                "let's just go inside.");
            
            
            // Unlike D1A and D1B, this node opens with a player line before any event, following
            // on from its option text.
            D1C.AddMessage("YOU", "But hope you realise that's a sign of how " +
                "much I like you!");
            // inlove is the warmest reaction among the three first options.
            D1C.AddEvent(new EmotionChange(Animation.Type.inlove));
            D1C.AddEvent(new ESound("mariahsc2_d1c_a"));
            D1C.AddMessage("MARIAH MILANO", "Aw really? I didn't realise you " +
                "weren't into rock music, but I promise you this band is " +
                "amazing, you'll love it.");
            D1C.AddMessage("YOU", "Am taking your word for it!");
            D1C.AddEvent(new ESound("mariahsc2_d1c_b"));
            D1C.AddMessage("MARIAH MILANO", "Let's go inside.");
    
            
            // Hub narration for stage two, reached from all three first-stage options.
            DECISION2.AddMessage("The band has just started and you're " +
                "actually getting really into it! You and Mariah go to the " +
                "bar for a drink.");
            DECISION2.AddMessage("");

            // From stage two on, every option node opens with a YOU line that follows from its
            // option text, and then gives the reaction.
            D2A.AddMessage("YOU", "Probably just 'cause I'm with you though, " +
                "to be honest.");
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddEvent(new ESound("mariahsc2_d2a_a"));
            D2A.AddMessage("MARIAH MILANO", "Well, I love the band, but I guess" +
                " I'm having a lot of fun just being with you too. Your face " +
                "was so funny when that guy stage-dived, I thought you were " +
                "going to drop him!");

            D2B.AddMessage("YOU", "I honestly thought I was going to drop him.");
            D2B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2B.AddEvent(new ESound("mariahsc2_d2b_a"));
            D2B.AddMessage("MARIAH MILANO", "I thought you were going to drop" +
                " him as well, you looked so surprised when he jumped! I'm " +
                "glad you're enjoying it though. I was worried you wouldn't.");

            // This option insults the band and sets an angry emotion.
            D2C.AddMessage("YOU", "I can't hear any of the words the singer is" +
                " screaming. This can't seriously be classified as music?");
            D2C.AddEvent(new EmotionChange(Animation.Type.angry));
            D2C.AddEvent(new ESound("mariahsc2_d2c_a"));
            D2C.AddMessage("MARIAH MILANO", "Well, why don't you leave then?" +
                " I don't want you being such a downer on the night, this is" +
                " my favourite band.");
            // The failure message is added before the Failure event, the same order D4B uses.
            D2C.AddFailureMessage("Not such a good idea insulting Mariah's " +
                "favourite music.");
            D2C.AddEvent(new Failure());

            D3A.AddMessage("YOU", "I promise I'll catch you.");
            D3A.AddEvent(new EmotionChange(Animation.Type.happy));
            D3A.AddEvent(new ESound("mariahsc2_d3a_a"));
            D3A.AddMessage("MARIAH MILANO", "I'd actually kill to stage-dive," +
                " that would be insane! I don't know. Do you seriously " +
                "promise you'll catch me?");
            D3A.AddMessage("YOU", "Definitely. You can count on me. Please do" +
                " it, it'll be insane.");
            D3A.AddEvent(new ESound("mariahsc2_d3a_b"));
            D3A.AddMessage("MARIAH MILANO", "Okay, if I fall and break my " +
                "neck, we're never speaking again by the way!");

            D3B.AddMessage("YOU", "Or stage-dive I suppose, although I'm a much" +
                " bigger supporter of the first idea.");
            D3B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3B.AddEvent(new ESound("mariahsc2_d3b_a"));
            D3B.AddMessage("MARIAH MILANO", "Shut up you! I wouldn't mind stage-" +
                "diving though, that's always been a dream, and they are my " +
                "favourite band.");
            D3B.AddMessage("YOU", "You should do it! I'll catch you, I promise.");
            // D3B changes emotion twice within one node: laughing for the first reply, then
            // confused for the second.
            D3B.AddEvent(new EmotionChange(Animation.Type.confused));
            D3B.AddEvent(new ESound("mariahsc2_d3b_b"));
            D3B.AddMessage("MARIAH MILANO", "Really?! Stop egging me on because now I'm" +
                " actually considering! You're a pretty crazy influence you " +
                "know.");

            // D3C has a single reply, so it uses only one sound.
            D3C.AddMessage("YOU", "Want to go outside for a break?");
            D3C.AddEvent(new EmotionChange(Animation.Type.confused));
            D3C.AddEvent(new ESound("mariahsc2_d3c_a"));
            D3C.AddMessage("MARIAH MILANO", "What, don't be so boring! " +
                "I'm going back into the crowd.");

            // Hub narration for the last stage. It describes the stage-dive the same way whatever
            // was chosen at stage three.
            DECISION4.AddMessage("The concert's now over, but during the last song Mariah" +
                " stage-dived into the crowd while her favourite band was singing " +
                "right behind her. She is ecstatic.");

            DECISION4.AddMessage("");


            // Successful ending. Its last steps are a success message and then the Success event,
            // mirroring the failure pair in D4B.
            D4A.AddMessage("YOU", "Let me see you again sometime soon.");
            D4A.AddEvent(new EmotionChange(Animation.Type.inlove));
            D4A.AddEvent(new ESound("mariahsc2_d4a_a"));
            D4A.AddMessage("MARIAH MILANO", "That was crazy! Thanks for coming " +
                "with me, I really enjoyed your company tonight.");
            D4A.AddSuccessMessage("Well done, another successful date. Next time" +
                " you can finally seal the deal with that fivesome!"); 
            D4A.AddEvent(new Success());

            // Failing ending: the angry reaction is followed by a failure message and a Failure
            // event.
            D4B.AddMessage("YOU", "I guess tonight wasn't too terrible, although" +
                " still not sure we were actually listening to music. I'll see " +
                "you again?");
            D4B.AddEvent(new EmotionChange(Animation.Type.angry));
            D4B.AddEvent(new ESound("mariahsc2_d4b_a"));
            D4B.AddMessage("MARIAH MILANO", "Honestly Alex, I'm not impressed " +
                "with how rude you are about my favourite band. I don't think I'll" +
                " be seeing you again. Goodbye.");
            D4B.AddFailureMessage("Wouldn't be the end of the world to show a" +
                " little respect, Alex! Try being a bit nicer next time.");
            D4B.AddEvent(new Failure());

            // Second successful ending. Its success message is identical to D4A's.
            D4C.AddMessage("YOU", "I really didn't expect to have so much fun," +
                " would love to see you again sometime? I get to pick what we" +
                " do next time though.");
            D4C.AddEvent(new EmotionChange(Animation.Type.happy));
            D4C.AddEvent(new ESound("mariahsc2_d4c_a"));
            D4C.AddMessage("MARIAH MILANO", "Hey, I'm a good date planner, you " +
                "had fun tonight didn't you? But yeah I really enjoyed myself, " +
                "and yes, I guess a second date wouldn't be so bad.");
            D4C.AddSuccessMessage("Well done, another successful date. Next time" +
                " you can finally seal the deal with that fivesome!");
            D4C.AddEvent(new Success());
        }

        //DECISION 1 nodes
        private ConversationNode D1A = new ConversationNode("Hey babe! I really " +
            "like this look on you.");
        /// <summary>
        /// Option nodes carry their option text; the hubs DECISION2 to DECISION4 are built with an
        /// empty string.
        /// </summary>
        private ConversationNode D1B = new ConversationNode("You look like you have" +
            " two black eyes.");
        private ConversationNode D1C = new ConversationNode("Really not sure how" +
            " much I'm going to enjoy this.");
        
        //DECISION 2 nodes
        private ConversationNode DECISION2 = new ConversationNode("");
        /// <summary>
        /// Stage two options, each leading to DECISION3.
        /// </summary>
        private ConversationNode D2A = new ConversationNode("This is actually really" +
            " fun, enjoying it much more than I anticipated!");
        private ConversationNode D2B = new ConversationNode("This place is crazy! Do " +
            "rock bands always stage-dive?");
        private ConversationNode D2C = new ConversationNode("This is a little boring.");

        //DECISION 3 nodes
        private ConversationNode DECISION3 = new ConversationNode("");
        /// <summary>
        /// Stage three options, each leading to DECISION4.
        /// </summary>
        private ConversationNode D3A = new ConversationNode("Why don't you climb up " +
            "there and stage-dive too?");
        private ConversationNode D3B = new ConversationNode("Get on stage and take" +
            " your shirt off!");
        private ConversationNode D3C = new ConversationNode("It is getting a little" +
            " rowdy in here though?");

        //DECISION 4
        private ConversationNode DECISION4 = new ConversationNode("");
        /// <summary>
        /// Final options; none of them has children.
        /// </summary>
        private ConversationNode D4A = new ConversationNode("That was absolutely insane." +
            " I had such a good night.");
        private ConversationNode D4B = new ConversationNode("You were so heavy, I " +
            "almost dropped you.");
        private ConversationNode D4C = new ConversationNode("Thanks a lot for inviting" +
            " me tonight.");
    }
}
