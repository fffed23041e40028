/*
 * A transformer subclass that adds no members of its own.
 */
using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.FireSystems.Common.Transformers
{
    class SK5820Transformer : AbstractTransformer
    {
    }
}
