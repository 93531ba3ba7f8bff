/*
 * Forwards the obsolete Fluent Start command to EditCommand, passing the container through
 * unchanged and inverting the batch flag.
 */
using System;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Core.ProductSpecifics;

using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Commands
{
	[Obsolete]
    [Command("Start", Namespace = "Fluent")]
	public class StartCommand: ICommand
	{
        /// <summary>
        /// Setup/Solution Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container;
		
		/// <summary>
		/// Boolean: Open FLUENT in batch mode if true.
		/// </summary>
		[Parameter]
		public bool batchMode;
		
		/// <summary>
		/// Implemented explicitly, so Execute can be called only through an ICommand reference.
		/// </summary>
		void ICommand.Execute(CommandContext context)
        {
            // Inverts batchMode: true passes false, and false passes true.
            EditCommand.InvokeAndWait(context, Container, batchMode==false);
		}
	}
}
