/*
 * Redraws the mailbox when it is the top panel of the current layer. The mail models add this
 * model after changing mail data.
 */
using UnityEngine;
using ProtoBuf;

namespace model
{
	public class MailClickUpdateModel : Model 
	{
		public MailClickUpdateModel()
		{
			
		}
		
		public override bool Update()
		{
			UIMailbox uiMailbox = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIMailbox;
			if(uiMailbox != null)
			{
				uiMailbox.UpdateMailbox();
			}
			return false;
		}
	}
}
