/*
 * Abstract base for commands: the constructor stores a job parameter set and a string parameter
 * that subclasses' Execute can use.
 */
namespace LORBEFEN.Processing
{
    public abstract class Command
    {
        protected string _param;
        protected JobParams _jobParams;

        public abstract void Execute(object obj);

        public Command(JobParams jobParams, string param)
        {
            _param = param;
            _jobParams = jobParams;
        }
    }
}
