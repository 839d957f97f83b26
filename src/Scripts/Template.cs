/*
 * Skeleton for a new four-stage scene. It declares option and DECISION nodes, links them into the
 * same narrowing shape as the other scripts, and fills each option with three messages whose
 * speaker is the literal "ENTER A NAME HERE" and whose text is empty. head serves as the first
 * decision, so there is no DECISION1 field.
 */
namespace TokyoHosto.Scripts
{
    public class Template : Script
    {

        #region First;

        /// <summary>
        /// Three options per stage, all with empty constructor strings, so every choice has blank
        /// wording until text is filled in.
        /// </summary>
        ConversationNode D1A = new ConversationNode("");
        ConversationNode D1B = new ConversationNode("");
        ConversationNode D1C = new ConversationNode("");
        #endregion

        #region Second;
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("");
        ConversationNode D2B = new ConversationNode("");
        ConversationNode D2C = new ConversationNode("");
        #endregion


        #region Third;
        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("");
        ConversationNode D3B = new ConversationNode("");        
        ConversationNode D3C = new ConversationNode("");
        #endregion

        #region Fourth Decision;
        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("");
        ConversationNode D4B = new ConversationNode("");
        ConversationNode D4C = new ConversationNode("");
        #endregion

        public Template(Scene scene) : base(scene)
        {
            // Must be created before the first AddChild call, which would otherwise run on null.
            head = new ConversationNode("");

            //Create conversation tree.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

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

            // The D4 options get no children and no Success or Failure event, so nothing follows
            // the fourth stage as written.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // DECISION nodes get only a blank message, and head gets no events or messages.
            DECISION2.AddBlankMSG();
            DECISION3.AddBlankMSG();
            DECISION4.AddBlankMSG();

            // Three placeholder messages for each of the twelve options, 36 calls in all. Each
            // keeps the literal speaker text and an empty message.
            D1A.AddMessage("ENTER A NAME HERE", "");
            D1A.AddMessage("ENTER A NAME HERE", "");
            D1A.AddMessage("ENTER A NAME HERE", "");

            D1B.AddMessage("ENTER A NAME HERE", "");
            D1B.AddMessage("ENTER A NAME HERE", "");
            D1B.AddMessage("ENTER A NAME HERE", "");

            D1C.AddMessage("ENTER A NAME HERE", "");
            D1C.AddMessage("ENTER A NAME HERE", "");
            D1C.AddMessage("ENTER A NAME HERE", "");


            D2A.AddMessage("ENTER A NAME HERE", "");
            D2A.AddMessage("ENTER A NAME HERE", "");
            D2A.AddMessage("ENTER A NAME HERE", "");

            D2B.AddMessage("ENTER A NAME HERE", "");
            D2B.AddMessage("ENTER A NAME HERE", "");
            D2B.AddMessage("ENTER A NAME HERE", "");

            D2C.AddMessage("ENTER A NAME HERE", "");
            D2C.AddMessage("ENTER A NAME HERE", "");
            D2C.AddMessage("ENTER A NAME HERE", "");


            D3A.AddMessage("ENTER A NAME HERE", "");
            D3A.AddMessage("ENTER A NAME HERE", "");
            D3A.AddMessage("ENTER A NAME HERE", "");

            D3B.AddMessage("ENTER A NAME HERE", "");
            D3B.AddMessage("ENTER A NAME HERE", "");
            D3B.AddMessage("ENTER A NAME HERE", "");

            D3C.AddMessage("ENTER A NAME HERE", "");
            D3C.AddMessage("ENTER A NAME HERE", "");
            D3C.AddMessage("ENTER A NAME HERE", "");

            D4A.AddMessage("ENTER A NAME HERE", "");
            D4A.AddMessage("ENTER A NAME HERE", "");
            D4A.AddMessage("ENTER A NAME HERE", "");

            D4B.AddMessage("ENTER A NAME HERE", "");
            D4B.AddMessage("ENTER A NAME HERE", "");
            D4B.AddMessage("ENTER A NAME HERE", "");
            
            D4C.AddMessage("ENTER A NAME HERE", "");
            D4C.AddMessage("ENTER A NAME HERE", "");
            D4C.AddMessage("ENTER A NAME HERE", "");

        }
    }
}
