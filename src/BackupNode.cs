/*
 * Conversation node that picks one of two nodes: the primary while it still has an active child,
 * the secondary otherwise.
 */
using System.Collections.Generic;

namespace TokyoHosto
{
    public class BackupNode : ConversationNode
    {

        public readonly ConversationNode primary;
        public readonly ConversationNode secondary;
        public BackupNode(ConversationNode primary, ConversationNode secondary):
            base("")
        {
            this.primary = primary;
            this.secondary = secondary;
        
        }

        /// <summary>
        /// A primary with no children, or with every child inactive, yields the secondary.
        /// </summary>
        public ConversationNode PointTo()
        {
            foreach(ConversationNode cn in primary.children){
                if(cn.IsActive){
                    return primary;   
                }
            }
            return secondary;
          
            
        }

        public List<ConversationNode> GetPrimaryAndSecondary()
        {
            List<ConversationNode> to_return = new List<ConversationNode>(2);
            to_return.Add(primary);
            to_return.Add(secondary);
            return to_return;
        }

    }
}
