/*
 * Builds a test script from a character's animations: head gets one child node per animation, and
 * each child sets that emotion and links back to head, so the animations can be picked one after
 * another.
 */
namespace TokyoHosto.Scripts
{
    public class CharacterTest : Script
    {
        public CharacterTest(Scene scene, Character character) : base(scene) 
        {

            head = new ConversationNode("");
            // Head's own event sets idle, and every child links back here.
            head.AddEvent(new EmotionChange(Animation.Type.idle));
                head.AddMessage("Returning to idle");
            head.AddBlankMSG();

            foreach (Animation animation in character.GetAnimations())
            {
                ConversationNode node = new ConversationNode(animation.type.ToString().ToUpper() + ".");
                head.AddChild(node);
                node.AddChild(head);
                node.AddEvent(new EmotionChange(animation.type));
                    node.AddMessage(string.Format("Animation changing to {0}", animation.type));
            }
        }
    }
}
