using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.Common.Transformers;
using IxdaRen.Software.Framework.FireSystems.Common.Exceptions;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    /// <summary>
    /// Creates a transformer.
    /// </summary>
    public class TransformerFactory
    {

        /// <summary>
        /// Creates a transformer based on a panel {@link ObjectModel.PanelModels model}.
        /// </summary>
        /// <param name="panelModel">The panel {@link ObjectModel.PanelModels model}.</param>
        /// <returns>The {@link Common.AbstractTransformer transformer}.</returns>
        /// <seealso cref="ObjectModel.PanelModels"/>
        /// <seealso cref="Common.AbstractTransformer"/>
        public static AbstractTransformer CreateTransformer(PanelModels panelModel) 
		{
			AbstractTransformer transformer = null;

            // Only SK5208 has a transformer by model; any other model, IFP1000 included, throws
            // UnsupportedPanelException, so null is never returned.
            switch (panelModel) {
                case PanelModels.SK5208:
                    transformer = new SK5208Transformer();
                    break;
                default:
                    throw new UnsupportedPanelException();
            }

            return transformer;

        }

        /// <summary>
        /// Creates a transformer based on the data available.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The {@link Common.AbstractTransformer transformer}.</returns>
        /// <seealso cref="Common.AbstractTransformer"/>
        public static AbstractTransformer CreateTransformer(byte[] data) 
		{
			AbstractTransformer transformer = null;
            
            // The model is read from the data by AbstractTransformer.GetFileType. Only SK5208 and
            // IFP1000 files are accepted here; any other result throws UnsupportedPanelException.
            switch (AbstractTransformer.GetFileType(data)) 
            {
				case PanelModels.SK5208:
					transformer = new SK5208Transformer();
					break;
                case PanelModels.IFP1000:
                    transformer = new IFP1000Transformer();
                    break;
                default:
					throw new UnsupportedPanelException();
			}

			return transformer;
		}
    }
}
