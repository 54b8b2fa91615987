/*
 * Declares PPS settings: width, delay and polarity per output index, and a single input polarity
 * with no index, set through a risingEdge flag.
 */
namespace CYMETRA
{
    public interface IPPSInfos
    {
        int GetOutputWidth(int output);
        bool SetOutputWidth(int output, int width);

        int GetOutputDelay(int output);
        bool SetOutputDelay(int output, int delay);

        bool GetOutputPolarity(int output);
        bool SetOutputPolarity(int output, bool polarity);

        bool GetInputPolarity();
        bool SetInputPolarity(bool risingEdge);
    }
}
