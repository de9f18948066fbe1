/*
 * Declares the handler signature for multiplier notifications carrying MultiplierEventArgs.
 */
namespace FDLog.Entities
{
    public delegate void MultiplierHandler(object sender, MultiplierEventArgs e);
}
