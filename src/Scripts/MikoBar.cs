/*
 * Builds a branching date conversation with Miko as a tree of ConversationNode objects under the
 * head node, all inside the constructor. Each stage is a node with three option children. Every
 * option node carries speaker lines, expression changes and sound cues, and then either links to
 * the next stage's node or ends the run with a Failure or Success event. The stages repeat the
 * same shape from head through DECISION2 to DECISION6, so a run makes at most six choices. The
 * class has no other members, so the tree is walked outside it.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class MikoBar : Script
    {
        /// <summary>
        /// Speaker labels passed as the first argument to the two-argument AddMessage. YOU marks
        /// the player's lines and NAME marks Miko's.
        /// </summary>
        const string YOU = "YOU";
        const string NAME = "MIKO SINZ";
        const string FAIL_MSG = "YOU FAILED! YOU ARE A FAILURE!";
        
        /// <summary>
        /// There is one field per node so that several options can point at the same later node.
        /// The indentation groups the three option nodes under the choice node whose children they
        /// become. D1A to D1C hang directly off head, since there is no DECISION1 field.
        /// </summary>
        private ConversationNode D1A;
        private ConversationNode D1B;
        private ConversationNode D1C;
        private ConversationNode DECISION2;
            private ConversationNode D2A;
            private ConversationNode D2B;
            private ConversationNode D2C;
        private ConversationNode DECISION3;
            private ConversationNode D3A;
            private ConversationNode D3B;
            private ConversationNode D3C;
        private ConversationNode DECISION4;
            private ConversationNode D4A;
            private ConversationNode D4B;
            private ConversationNode D4C;
        private ConversationNode DECISION5;
            private ConversationNode D5A;
            private ConversationNode D5B;
            private ConversationNode D5C;
        private ConversationNode DECISION6;
            private ConversationNode D6A;
            private ConversationNode D6B;
            private ConversationNode D6C;


        /// <summary>
        /// Every node is created first and only filled afterwards, because calls such as
        /// D1A.AddChild(DECISION2) need their target to exist already. Moving a creation below its
        /// first use would pass a null field to AddChild.
        /// </summary>
        public MikoBar(Scene scene) : base(scene)
        {
            // head is not declared in this class, so it comes from Script. The HeadNode assigned
            // here is the root of the tree.
            head = new HeadNode("");
                D1A = new ConversationNode("Sorry I'm late, traffic was terrible.");
                D1B = new ConversationNode("You're not nearly as pretty when you frown.");
                D1C = new ConversationNode("Am so, so sorry I'm late! Please forgive me!");
            DECISION2 = new ConversationNode("");
                D2A = new ConversationNode("Well I think that's my cue to buy us another drink then.");
                D2B = new ConversationNode("Well anyway, do you want a drink or not?");
                D2C = new ConversationNode("Let me buy you a drink. What do you want? Choose anything, anything for you.");
            DECISION3 = new ConversationNode("");
                D3A = new ConversationNode("I know, you're pretty lucky to even be talking to me.");
                D3B = new ConversationNode("Yeah, I'm pretty athletic.");
                D3C = new ConversationNode("I can be anything you want me to be, babe.");
            DECISION4 = new ConversationNode("");
                D4A = new ConversationNode("You're looking especially beautiful tonight.");
                D4B = new ConversationNode("I don't really care what anyone else thinks of me.");
                D4C = new ConversationNode("I'm not good enough for you.");
            DECISION5 = new ConversationNode("");
                D5A = new ConversationNode("It does bring out the colour of your eyes too.");
                D5B = new ConversationNode("I can't say I really notice the details. Clothes are just clothes.");
                D5C = new ConversationNode("I've never understood why it matters if something is 'in this season'.");
            DECISION6 = new ConversationNode("");
                D6A = new ConversationNode("Well, I respect that you have such a strong passion for something.");
                D6B = new ConversationNode("Yeah, cool, whatever you say I guess.");
                D6C = new ConversationNode("I have never heard truer words.");

            // The opening narration is bracketed by CharacterChange events. NONE comes before the
            // first paragraph and MIKO before the line where she notices you, so in call order the
            // switch to MIKO sits between the two paragraphs.
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddMessage("You miscalculated the time it took to get to the bar and now you're running late. You rush into Club de la Baller and have just enough time to smooth your hair before you spot Miko, looking stunning by the bar.");
            head.AddEvent(new CharacterChange(Character.Type.MIKO));
            head.AddMessage("Halfway through her drink, she sees you and waves, although looking a little annoyed.");
            head.AddMessage("");
            // The three first-stage options. D1A and D1C both continue to DECISION2, while D1B
            // ends the date at once.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // Option nodes share a pattern. An EmotionChange sets Miko's expression, and ESound
            // keys named mikosc2 plus the node and a letter are added just before Miko's lines. A
            // final AddChild then links to the next stage. Here the keys run a then b, one per
            // Miko line.
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            D1A.AddMessage(YOU, "You're looking especially beautiful tonight though.");
            D1A.AddEvent(new ESound("mikosc2_d1a_a"));
            D1A.AddMessage(NAME, "Don't think just by saying that you can get away with being this late! You better have been worth waiting for.");
            D1A.AddMessage(YOU, "What? I would've assumed that was a given. But I promise I won't ever be late again on our future dates.");
            D1A.AddEvent(new ESound("mikosc2_d1a_b"));
            D1A.AddMessage(NAME, "'future dates'? Let's not get ahead of ourselves, that depends on how successful this one is.");
            D1A.AddChild(DECISION2);

            // A failing branch. After Miko's two lines, a CharacterChange to NONE comes before the
            // failure text, and Failure is the last call. There is no AddChild, so this node is a
            // leaf.
            D1B.AddEvent(new EmotionChange(Animation.Type.angry));
            D1B.AddEvent(new ESound("mikosc2_d1b_a"));
            D1B.AddMessage(NAME, "What the hell? That's the first thing you say to me after being fifteen minutes late?");
            D1B.AddMessage(YOU, "Traffic, babe. You know how it is.  Will try be earlier next time.");
            D1B.AddEvent(new ESound("mikosc2_d1b_b"));
            D1B.AddMessage(NAME, "Not sure there will be a next time, Alex.");
            D1B.AddEvent(new CharacterChange(Character.Type.NONE));
            D1B.AddFailureMessage("Miko storms off.");
            D1B.AddEvent(new Failure());

            // D1C reaches the same DECISION2 node as D1A. Because the node is shared, the later
            // stages are built once for both routes, and any edit to DECISION2 or below affects
            // both.
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
            D1C.AddEvent(new ESound("mikosc2_d1c_a"));
            D1C.AddMessage(NAME, "It's okay I guess, I just don't like having to wait.");
            D1C.AddMessage(YOU, "I am so unbelievably sorry. There was traffic, I tried to be here the earliest I could, I really did. Please believe me. It'll never happen again, I promise.");
            D1C.AddEvent(new ESound("mikosc2_d1c_b"));
            D1C.AddMessage(NAME, "I already said it was fine, calm down.");
            D1C.AddChild(DECISION2);

            // Choice nodes hold only an empty message and the three option children for the next
            // pick.
            DECISION2.AddMessage("");
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            // D2A changes expression twice, first happy and then laughing, each set just before
            // the Miko line it goes with.
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddEvent(new ESound("mikosc2_d2a_a"));
            D2A.AddMessage(NAME, "Thank you, I guess you're starting to make up for your lateness. So, what did you get up to today? ");
            D2A.AddMessage(YOU, "Did a pretty strenuous hike, just casually. Heard hikers often faint out of exhaustion during it, but I didn't even break a sweat.");
            D2A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2A.AddEvent(new ESound("mikosc2_d2a_b"));
            D2A.AddMessage(NAME, "Wow, what a naturally gifted athlete.");
            D2A.AddChild(DECISION3);

            // D2B has three Miko lines and three sound keys, a, b and c, each added right before
            // its line.
            D2B.AddEvent(new EmotionChange(Animation.Type.angry));
            D2B.AddEvent(new ESound("mikosc2_d2b_a"));
            D2B.AddMessage(NAME, "Okay, wow.  Are you always this rude?");
            D2B.AddMessage(YOU, "Sorry, let's start again. Here's your drink.");
            D2B.AddEvent(new ESound("mikosc2_d2b_b"));
            D2B.AddMessage(NAME, "Okay... so what did you do today?");
            D2B.AddMessage(YOU, "Hiked.");
            D2B.AddEvent(new ESound("mikosc2_d2b_c"));
            D2B.AddMessage(NAME, "How healthy of you.");
            D2B.AddChild(DECISION3);

            // Here the ESound is added before the EmotionChange, and both events come ahead of the
            // same Miko line.
            D2C.AddEvent(new ESound("mikosc2_d2c_a"));
            D2C.AddEvent(new EmotionChange(Animation.Type.sad));
            D2C.AddMessage(NAME, "Okay thanks I guess");
            D2C.AddMessage(YOU, "It's really not a problem at all. Like I said, anything for you.");
            D2C.AddEvent(new ESound("mikosc2_d2c_b"));
            D2C.AddEvent(new EmotionChange(Animation.Type.idle));
            D2C.AddMessage(NAME, "Um, so anyway, what did you get up to today?");
            D2C.AddMessage(YOU, "Went for a hike - really wished you could've come though.");
            D2C.AddEvent(new ESound("mikosc2_d2c_c"));
            D2C.AddMessage(NAME, "A hike? Didn't realise you were so athletic.");
            D2C.AddChild(DECISION3);

            // All three third-stage options lead to DECISION4, so no pick at this stage ends the
            // date.
            DECISION3.AddMessage("");
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            // D3A opens with the player's line before any event, so the sound and the happy
            // expression are set only ahead of Miko's reply.
            D3A.AddMessage(YOU, "Must admit though, was pretty distracted while hiking, kind of thought about you a lot.");
            D3A.AddEvent(new ESound("mikosc2_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.happy));
            D3A.AddMessage(NAME, "Stop it. You know you're being quite forward with me, I'm usually into more of a chase.");
            D3A.AddMessage(YOU, "Am I? Sorry, can't help myself. I meant to say you're hideous and I didn't think about you at all today.");
            D3A.AddEvent(new ESound("mikosc2_d3a_b"));
            D3A.AddMessage(NAME, "What? I didn't mean for you to take everything back.");
            D3A.AddChild(DECISION4);

            D3B.AddEvent(new EmotionChange(Animation.Type.angry));
            D3B.AddEvent(new ESound("mikosc2_d3b_a"));
            D3B.AddMessage(NAME, "And modest, clearly.");
            D3B.AddMessage(YOU, "Yep.");
            D3B.AddEvent(new ESound("mikosc2_d3b_b"));
            D3B.AddMessage(NAME, "I remember you being a lot less cocky when I last met you to be honest.");
            D3B.AddChild(DECISION4);

            // D3C is the shortest branch at this stage: one expression change, one sound and a
            // single Miko line before moving on.
            D3C.AddEvent(new EmotionChange(Animation.Type.idle));
            D3C.AddEvent(new ESound("mikosc2_d3c_a"));
            D3C.AddMessage(NAME, "You can be yourself you know.");
            D3C.AddChild(DECISION4);

            // Every fourth-stage option continues to DECISION5. Each of Miko's replies brings up
            // her dress, which the fifth-stage option texts then answer.
            DECISION4.AddMessage("");
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            D4A.AddMessage(YOU, "That dress is exquisite.");
            D4A.AddEvent(new ESound("mikosc2_d4a_a"));
            D4A.AddEvent(new EmotionChange(Animation.Type.happy));
            D4A.AddMessage(NAME, "Really? I actually bought it this afternoon, spent ages looking for the perfect dress, so in this season. I love how the embroidery really matches the colour of the stitching, these details are so important don't you think?");
            D4A.AddChild(DECISION5);

            D4B.AddMessage(YOU, "You have to put yourself first anyway.");
            D4B.AddEvent(new ESound("mikosc2_d4b_a"));
            D4B.AddEvent(new EmotionChange(Animation.Type.angry));
            D4B.AddMessage(NAME, "You really don't seem to care about anything or anyone else do you?  You haven't even complimented my outfit and I spent all day looking for the perfect dress for tonight.  What a waste of time.");
            D4B.AddMessage(YOU, "What? Oh, your dress.");
            D4B.AddEvent(new ESound("mikosc2_d4b_b"));
            D4B.AddMessage(NAME, "Have you even noticed it's the latest in this season?");
            D4B.AddChild(DECISION5);

            D4C.AddEvent(new ESound("mikosc2_d4c_a"));
            D4C.AddEvent(new EmotionChange(Animation.Type.sad));
            D4C.AddMessage(NAME, "Let's talk about something else.");
            D4C.AddMessage(YOU, "Okay. What do you want to talk about?");
            D4C.AddEvent(new ESound("mikosc2_d4c_b"));
            D4C.AddMessage(NAME, "Um, well I bought this dress today. Do you like it? I spent ages finding the perfect outfit, and I felt like this one was perfect. The embroidery, the lace and the colour, is so in this season.");
            D4C.AddChild(DECISION5);

            DECISION5.AddMessage("");
            DECISION5.AddChild(D5A);
            DECISION5.AddChild(D5B);
            DECISION5.AddChild(D5C);

            // D5A sets its sound and the laughing expression only after the player's opening line,
            // the same order D3A and D4A use.
            D5A.AddMessage(YOU, "You really do look perfect.");
            D5A.AddEvent(new ESound("mikosc2_d5a_a"));
            D5A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D5A.AddMessage(NAME, "Thank you, I suppose you don't look so bad yourself. I'm liking your colour scheme too.");
            D5A.AddMessage(YOU, "Um yeah, spent all day picking it out as well, definitely chose it especially for the colour scheme actually.");
            D5A.AddEvent(new ESound("mikosc2_d5a_b"));
            D5A.AddMessage(NAME, "Shut up! Stop lying to impress me. I take fashion very seriously you know.");
            D5A.AddChild(DECISION6);

            D5B.AddEvent(new ESound("mikosc2_d5b_a"));
            D5B.AddEvent(new EmotionChange(Animation.Type.angry));
            D5B.AddMessage(NAME, "What are you talking about? How can clothes ever just be clothes?");
            D5B.AddMessage(YOU, "Huh? Stop getting so worked up.");
            D5B.AddMessage(NAME, "Then why don't we all just wear plastic rubbish bags?!");
            D5B.AddMessage(YOU, "I've often wondered that myself.");
            D5B.AddMessage(NAME, "Oh my god. Are you kidding me? You obviously don't appreciate the highly sophisticated art of fashion.");
            D5B.AddChild(DECISION6);

            // D5C adds no ESound events. Its only event is an EmotionChange to idle after the
            // player's opening line.
            D5C.AddMessage(YOU, "But obviously, you look unbelievably beautiful, really wife-material.");
            D5C.AddEvent(new EmotionChange(Animation.Type.idle));
            D5C.AddMessage(NAME, "Wife-material?! Calm down, we're talking strictly about fashion.");
            D5C.AddMessage(YOU, "Sorry babe, go on.  I'm all ears for you, always.");
            D5C.AddMessage(NAME, "Well,it's just that obviously it matters if an item of clothing is 'in this season'. Wardrobes need to be constantly updated, fashion is forever changing. And outfit repeating is just unforgivable!");
            D5C.AddChild(DECISION6);

            // In the final stage only D6A succeeds. Two first-stage options reach DECISION2, and
            // three choices at each of stages two to five give 2 × 3 × 3 × 3 × 3 = 162 ways to
            // arrive here. Each of those ways has one winning option out of three.
            DECISION6.AddMessage("");
            DECISION6.AddChild(D6A);
            DECISION6.AddChild(D6B);
            DECISION6.AddChild(D6C);

            // D6A has no dialogue, only the success text and the Success event. That makes it the
            // only Success leaf in the tree.
            D6A.AddSuccessMessage("All right Alex! That was a perfect end to the night. That fivesome should be no problem! You can try seal the deal next time.");
            D6A.AddEvent(new Success());

            // D6B ends the same way as D1B: Miko's line, a CharacterChange to NONE, the failure
            // text, and then Failure as the last call.
            D6B.AddMessage(YOU, "Doesn't change the fact they're still just clothes though.");
            D6B.AddEvent(new EmotionChange(Animation.Type.angry));
            D6B.AddMessage(NAME, "Really not sure why I bothered even coming today, you're obviously an idiot.");
            D6B.AddEvent(new CharacterChange(Character.Type.NONE));
            D6B.AddFailureMessage("She's pretty unimpressed with how things ended Alex. Not really ideal foreground to be asking for that fivesome!");
            D6B.AddEvent(new Failure());

            // D6C ends with Failure after a sad expression. Unlike D6B, it adds no CharacterChange
            // before its failure text.
            D6C.AddMessage(YOU, "You're perfect for me.");
            D6C.AddEvent(new EmotionChange(Animation.Type.sad));
            D6C.AddMessage(NAME, "Okay, I can't take this anymore. Yes, I'm perfect, but not for you, Alex. You've been way too full on the entire night and I'm just not looking for the same thing.  Goodbye.");
            D6C.AddFailureMessage("You completely freaked her out. Girls don't respond to such overeager behaviour. Try playing it a little cooler next time.");
            D6C.AddEvent(new Failure());

        }
    }
}
