/**
 * Valida um valor recebendo um certo parâmetro.
 * <param name="MethodType">Type of the return value.</param>
 * <param name="ParamType">Type of the param this.</param>
 */
public interface IValidate <MethodType, ParamType> {
	MethodType Validate (ParamType value);
}
