/*
 * Ignores its float input and, when executed, reports success with true, but only if an answer
 * with a succeed callback was set.
 */
using Svelto.ServiceLayer;

internal sealed class CompletionRequest : ServiceRequestBase, IServiceRequest<float>, IAnswerOnComplete<bool> {
	IServiceAnswer<bool> answer;

	public void Inject(float duration) { }

	public IServiceRequest SetAnswer(IServiceAnswer<bool> answer) {
		this.answer = answer;
		return this;
	}

	public void Execute() {
		if (this.answer != null && this.answer.succeed != null) {
			this.answer.succeed(true);
		}
	}
}
