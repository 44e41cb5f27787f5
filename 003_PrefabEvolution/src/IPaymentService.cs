/// <summary>
/// Payment service: pay for or price an item by tid, read Error, and shut down.
/// </summary>
public interface IPaymentService
{
	string Error{ get;}
	bool DoPayment(int tid);
	void Fini();
	int GetPrice(int tid);
}
